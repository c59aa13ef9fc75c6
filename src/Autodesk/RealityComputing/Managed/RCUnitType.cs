namespace Autodesk.RealityComputing.Managed
{
    /// <summary>
    /// The types of units data is stored in.
    /// </summary>
    public enum RCUnitType
    {
        #region Lengths

        /// <summary>
        /// Unknown type.
        /// </summary>
        Unknown,

        /// <summary>
        /// Metric.
        /// </summary>
        Meter,

        /// <summary>
        /// US.
        /// </summary>
        Foot,

        /// <summary>
        /// US.
        /// </summary>
        Inch,

        /// <summary>
        /// INT.
        /// </summary>
        IFoot,

        /// <summary>
        /// Clarke's.
        /// </summary>
        ClarkeFoot,

        /// <summary>
        /// INT.
        /// </summary>
        IInch,

        /// <summary>
        /// Metric.
        /// </summary>
        Centimeter,

        /// <summary>
        /// Metric.
        /// </summary>
        Kilometer,

        /// <summary>
        /// US.
        /// </summary>
        Yard,

        /// <summary>
        /// Sears'.
        /// </summary>
        SearsYard,

        /// <summary>
        /// US.
        /// </summary>
        Mile,

        /// <summary>
        /// International.
        /// </summary>
        IYard,

        /// <summary>
        /// International.
        /// </summary>
        IMile,

        /// <summary>
        /// International.
        /// </summary>
        Knot,

        /// <summary>
        /// Nautical mile.
        /// </summary>
        NautM,

        /// <summary>
        /// National.
        /// </summary>
        Lat66,

        /// <summary>
        /// National.
        /// </summary>
        Lat83,

        /// <summary>
        /// Metric.
        /// </summary>
        Decimeter,

        /// <summary>
        /// Metric.
        /// </summary>
        Millimeter,

        /// <summary>
        /// Metric.
        /// </summary>
        Dekameter,

        /// <summary>
        /// Metric.
        /// </summary>
        Hectometer,

        /// <summary>
        /// Metric.
        /// </summary>
        GermanMeter,

        /// <summary>
        /// Canadian.
        /// </summary>
        CaGrid,

        /// <summary>
        /// Clarke's.
        /// </summary>
        ClarkeChain,

        /// <summary>
        /// US.
        /// </summary>
        GunterChain,

        /// <summary>
        /// Benoit's.
        /// </summary>
        BenoitChain,

        /// <summary>
        /// Sears'.
        /// </summary>
        SearsChain,

        /// <summary>
        /// Clarke's.
        /// </summary>
        ClarkeLink,

        /// <summary>
        /// US.
        /// </summary>
        GunterLink,

        /// <summary>
        /// Benoit's.
        /// </summary>
        BenoitLink,

        /// <summary>
        /// Sears'.
        /// </summary>
        SearsLink,

        /// <summary>
        /// US.
        /// </summary>
        Rod,

        /// <summary>
        /// US.
        /// </summary>
        Perch,

        /// <summary>
        /// US.
        /// </summary>
        Pole,

        /// <summary>
        /// US.  
        /// </summary>
        Furlong,

        /// <summary>
        /// US.  
        /// </summary>
        Rood,

        /// <summary>
        /// Cape.
        /// </summary>
        CapeFoot,

        /// <summary>
        /// Brealey.
        /// </summary>
        Brealey,

        /// <summary>
        /// Sears'.
        /// </summary>
        SearsFoot,

        /// <summary>
        /// Gold Coast.
        /// </summary>
        GoldCoastFoot,

        /// <summary>
        /// One millionth of an inch.
        /// </summary>
        MicroInch,

        /// <summary>
        /// India.
        /// </summary>
        IndianYard,

        /// <summary>
        /// India.
        /// </summary>
        IndianFoot,

        /// <summary>
        /// India.
        /// </summary>
        IndianFt37,

        /// <summary>
        /// India.
        /// </summary>
        IndianFt62,

        /// <summary>
        /// India.
        /// </summary>
        IndianFt75,

        /// <summary>
        /// India.
        /// </summary>
        IndianYd37,

        /// <summary>
        /// Metric.
        /// </summary>
        Decameter,

        /// <summary>
        /// International.
        /// </summary>
        InternationalChain,

        /// <summary>
        /// International.
        /// </summary>
        InternationalLink,

        /// <summary>
        /// Metric.
        /// </summary>
        Micrometer,

        /// <summary>
        /// Twelve inches.
        /// </summary>
        FootAndInch = 101,

        /// <summary>
        /// Twelve inches.
        /// </summary>
        IFootAndInch,
        #endregion

        #region Angles

        /// <summary>
        /// 360 for full circle.
        /// </summary>
        Degree = 1001,
        
        /// <summary>
        /// 400 for full circle.
        /// </summary>
        Grad,
        
        /// <summary>
        /// 400 for full circle.
        /// </summary>
        Grade,
        
        /// <summary>
        /// MapInfo angle.
        /// </summary>
        MapInfo,
        
        /// <summary>
        /// 6400 for full circle.
        /// </summary>
        Mil,
        
        /// <summary>
        /// 1/60 of a degree.
        /// </summary>
        Minute,
        
        /// <summary>
        /// 2PI.
        /// </summary>
        Radian,
        
        /// <summary>
        /// 1/60 of a minute, 1/3600 of a degree.
        /// </summary>
        Second,

        /// <summary>
        /// 1/36,000th of a degree.
        /// </summary>
        Decisec,
        
        /// <summary>
        /// 1/360,000th of a degree.
        /// </summary>
        Centisec,
        
        /// <summary>
        /// 1/3,600,000th of a degree.
        /// </summary>
        Millisec
        #endregion
    }
}
