using System;

namespace Pelnelix.Lib.SW
{
    public enum SWFileVersions
    {
        /// <summary>
        /// Zero is the value for a version number that is not recognised. Values are the file
        /// version numbers that the Document Manager reports, not release years.
        /// </summary>
        UnKnown = 0,
        /// <summary>
        /// SolidWorks 2000
        /// </summary>
        SolidWorks_2000 = 1500,
        /// <summary>
        /// SolidWorks 2001
        /// </summary>
        SolidWorks_2001 = 1750,
        /// <summary>
        /// SolidWorks 2001 Plus
        /// </summary>
        SolidWorks_2001_Plus = 1950,
        /// <summary>
        /// SolidWorks 2003
        /// </summary>
        SolidWorks_2003 = 2200,
        /// <summary>
        /// SolidWorks 2004
        /// </summary>
        SolidWorks_2004 = 2500,
        /// <summary>
        /// SolidWorks 2005
        /// </summary>
        SolidWorks_2005 = 2800,
        /// <summary>
        /// SolidWorks 2006
        /// </summary>
        SolidWorks_2006 = 3100,
        /// <summary>
        /// SolidWorks 2007
        /// </summary>
        SolidWorks_2007 = 3400,
        /// <summary>
        /// SolidWorks 2008
        /// </summary>
        SolidWorks_2008 = 3800,
        /// <summary>
        /// SolidWorks 2009
        /// </summary>
        SolidWorks_2009 = 4100,
        /// <summary>
        /// SolidWorks 2010
        /// </summary>
        SolidWorks_2010 = 4400,
        /// <summary>
        /// SolidWorks 2011
        /// </summary>
        SolidWorks_2011 = 4700,
        /// <summary>
        /// SolidWorks 2012
        /// </summary>
        SolidWorks_2012 = 5000,
        /// <summary>
        /// SolidWorks 2013
        /// </summary>
        SolidWorks_2013 = 6000,
        /// <summary>
        /// SolidWorks 2014
        /// </summary>
        SolidWorks_2014 = 7000,
        /// <summary>
        /// SolidWorks 2015
        /// </summary>
        SolidWorks_2015 = 8000,
        /// <summary>
        /// SolidWorks 2016
        /// </summary>
        SolidWorks_2016 = 9000,
        /// <summary>
        /// SolidWorks 2017
        /// </summary>
        SolidWorks_2017 = 10000,
        /// <summary>
        /// SolidWorks 2018
        /// </summary>
        SolidWorks_2018 = 11000,
        /// <summary>
        /// SolidWorks 2019
        /// </summary>
        SolidWorks_2019 = 12000,
        /// <summary>
        /// SolidWorks 2020
        /// </summary>
        SolidWorks_2020 = 13000,
        /// <summary>
        /// SolidWorks 2021
        /// </summary>
        SolidWorks_2021 = 14000,
        /// <summary>
        /// SolidWorks 2022
        /// </summary>
        SolidWorks_2022 = 15000
        
    }
}
