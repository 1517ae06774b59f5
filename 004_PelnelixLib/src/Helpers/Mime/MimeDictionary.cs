/*
 * Maps a file extension to a MIME type string using one static table of extension keys. GetMime
 * normalizes its argument by lowering case, trimming and dropping one leading dot, then looks it
 * up through _MimeDic and falls back to application/octet-stream when nothing matches. The table
 * is built on the first read of _MimeDic, under a lock, and is then shared by every caller. Only
 * that getter writes to it, so after the first fill it is only read.
 */
using System.Collections.Generic;

namespace Pelnelix.Lib.Helpers.Mime
{
    /// <summary>
    /// Holds no instance state; every member is static, so the table is shared across the whole
    /// process rather than per instance.
    /// </summary>
    public class MimeDictionary
    {
        /// <summary>
        /// Null until the first read of _MimeDic fills it; after that it keeps the same table,
        /// since nothing else assigns this field.
        /// </summary>
        private static Dictionary<string, string> _Dic = null;
        /// <summary>
        /// A private, read-only lock object, so no code outside this class can take the same lock
        /// and stall the first fill.
        /// </summary>
        private static readonly object _DicLock = new object();
        /// <summary>
        /// Builds the shared table on demand and returns it. GetMime reaches the data only through
        /// this getter, so every lookup passes through the lock and the null check, and only the
        /// first one pays for the build.
        /// </summary>
        private static Dictionary<string, string> _MimeDic
        {
            get
            {
                // Built on first use under a lock, so concurrent first calls wait until the
                // table is filled.
                lock (_DicLock)
                if (_Dic == null)
                {
                    // The new dictionary is assigned before the entries are added. Because the
                    // adds run inside the lock, other callers wait at the lock and read the field
                    // only after the fill has finished.
                    _Dic = new Dictionary<string, string>();

                    // Keys are lowercase extensions without the dot, matching what GetMime
                    // produces. Dictionary.Add throws ArgumentException on a key that is already
                    // present, so each extension may appear only once here. A repeated key would
                    // make the first read of _MimeDic throw and leave _Dic holding a partly filled
                    // table.
                    _Dic.Add("ai", "application/postscript");
                    _Dic.Add("aif", "audio/x-aiff");
                    _Dic.Add("aifc", "audio/x-aiff");
                    _Dic.Add("aiff", "audio/x-aiff");
                    _Dic.Add("asc", "text/plain");
                    _Dic.Add("atom", "application/atom+xml");
                    _Dic.Add("au", "audio/basic");
                    _Dic.Add("avi", "video/x-msvideo");
                    _Dic.Add("bcpio", "application/x-bcpio");
                    _Dic.Add("bin", "application/octet-stream");
                    _Dic.Add("bmp", "image/bmp");
                    _Dic.Add("cdf", "application/x-netcdf");
                    _Dic.Add("cgm", "image/cgm");
                    _Dic.Add("class", "application/octet-stream");
                    _Dic.Add("cpio", "application/x-cpio");
                    _Dic.Add("cpt", "application/mac-compactpro");
                    _Dic.Add("csh", "application/x-csh");
                    _Dic.Add("css", "text/css");
                    _Dic.Add("dcr", "application/x-director");
                    _Dic.Add("dif", "video/x-dv");
                    _Dic.Add("dir", "application/x-director");
                    _Dic.Add("djv", "image/vnd.djvu");
                    _Dic.Add("djvu", "image/vnd.djvu");
                    _Dic.Add("dll", "application/octet-stream");
                    _Dic.Add("dmg", "application/octet-stream");
                    _Dic.Add("dms", "application/octet-stream");
                    _Dic.Add("doc", "application/msword");
                    _Dic.Add("dtd", "application/xml-dtd");
                    _Dic.Add("dv", "video/x-dv");
                    _Dic.Add("dvi", "application/x-dvi");
                    _Dic.Add("dxr", "application/x-director");
                    _Dic.Add("eps", "application/postscript");
                    _Dic.Add("etx", "text/x-setext");
                    _Dic.Add("exe", "application/octet-stream");
                    _Dic.Add("ez", "application/andrew-inset");
                    _Dic.Add("gif", "image/gif");
                    _Dic.Add("gram", "application/srgs");
                    _Dic.Add("grxml", "application/srgs+xml");
                    _Dic.Add("gtar", "application/x-gtar");
                    _Dic.Add("hdf", "application/x-hdf");
                    _Dic.Add("hqx", "application/mac-binhex40");
                    _Dic.Add("htm", "text/html");
                    _Dic.Add("html", "text/html");
                    _Dic.Add("ice", "x-conference/x-cooltalk");
                    _Dic.Add("ico", "image/x-icon");
                    _Dic.Add("ics", "text/calendar");
                    _Dic.Add("ief", "image/ief");
                    _Dic.Add("ifb", "text/calendar");
                    _Dic.Add("iges", "model/iges");
                    _Dic.Add("igs", "model/iges");
                    _Dic.Add("jnlp", "application/x-java-jnlp-file");
                    _Dic.Add("jp2", "image/jp2");
                    // Several extensions can map to the same type: jpe, jpeg and jpg all resolve
                    // to image/jpeg, so GetMime("JPG") and GetMime(".jpeg") return the same
                    // string.
                    _Dic.Add("jpe", "image/jpeg");
                    _Dic.Add("jpeg", "image/jpeg");
                    _Dic.Add("jpg", "image/jpeg");
                    _Dic.Add("js", "application/x-javascript");
                    _Dic.Add("kar", "audio/midi");
                    _Dic.Add("latex", "application/x-latex");
                    _Dic.Add("lha", "application/octet-stream");
                    _Dic.Add("lzh", "application/octet-stream");
                    _Dic.Add("m3u", "audio/x-mpegurl");
                    _Dic.Add("m4a", "audio/mp4a-latm");
                    _Dic.Add("m4b", "audio/mp4a-latm");
                    _Dic.Add("m4p", "audio/mp4a-latm");
                    _Dic.Add("m4u", "video/vnd.mpegurl");
                    _Dic.Add("m4v", "video/x-m4v");
                    _Dic.Add("mac", "image/x-macpaint");
                    _Dic.Add("man", "application/x-troff-man");
                    _Dic.Add("mathml", "application/mathml+xml");
                    _Dic.Add("me", "application/x-troff-me");
                    _Dic.Add("mesh", "model/mesh");
                    _Dic.Add("mid", "audio/midi");
                    _Dic.Add("midi", "audio/midi");
                    _Dic.Add("mif", "application/vnd.mif");
                    _Dic.Add("mov", "video/quicktime");
                    _Dic.Add("movie", "video/x-sgi-movie");
                    _Dic.Add("mp2", "audio/mpeg");
                    _Dic.Add("mp3", "audio/mpeg");
                    _Dic.Add("mp4", "video/mp4");
                    _Dic.Add("mpe", "video/mpeg");
                    _Dic.Add("mpeg", "video/mpeg");
                    _Dic.Add("mpg", "video/mpeg");
                    _Dic.Add("mpga", "audio/mpeg");
                    _Dic.Add("ms", "application/x-troff-ms");
                    _Dic.Add("msh", "model/mesh");
                    _Dic.Add("mxu", "video/vnd.mpegurl");
                    _Dic.Add("nc", "application/x-netcdf");
                    _Dic.Add("oda", "application/oda");
                    _Dic.Add("ogg", "application/ogg");
                    _Dic.Add("pbm", "image/x-portable-bitmap");
                    _Dic.Add("pct", "image/pict");
                    _Dic.Add("pdb", "chemical/x-pdb");
                    _Dic.Add("pdf", "application/pdf");
                    _Dic.Add("pgm", "image/x-portable-graymap");
                    _Dic.Add("pgn", "application/x-chess-pgn");
                    _Dic.Add("pic", "image/pict");
                    _Dic.Add("pict", "image/pict");
                    _Dic.Add("png", "image/png");
                    _Dic.Add("pnm", "image/x-portable-anymap");
                    _Dic.Add("pnt", "image/x-macpaint");
                    _Dic.Add("pntg", "image/x-macpaint");
                    _Dic.Add("ppm", "image/x-portable-pixmap");
                    _Dic.Add("ppt", "application/vnd.ms-powerpoint");
                    _Dic.Add("ps", "application/postscript");
                    _Dic.Add("qt", "video/quicktime");
                    _Dic.Add("qti", "image/x-quicktime");
                    _Dic.Add("qtif", "image/x-quicktime");
                    _Dic.Add("ra", "audio/x-pn-realaudio");
                    _Dic.Add("ram", "audio/x-pn-realaudio");
                    _Dic.Add("ras", "image/x-cmu-raster");
                    _Dic.Add("rdf", "application/rdf+xml");
                    _Dic.Add("rgb", "image/x-rgb");
                    _Dic.Add("rm", "application/vnd.rn-realmedia");
                    _Dic.Add("roff", "application/x-troff");
                    _Dic.Add("rtf", "text/rtf");
                    _Dic.Add("rtx", "text/richtext");
                    _Dic.Add("sgm", "text/sgml");
                    _Dic.Add("sgml", "text/sgml");
                    _Dic.Add("sh", "application/x-sh");
                    _Dic.Add("shar", "application/x-shar");
                    _Dic.Add("silo", "model/mesh");
                    _Dic.Add("sit", "application/x-stuffit");
                    _Dic.Add("skd", "application/x-koan");
                    _Dic.Add("skm", "application/x-koan");
                    _Dic.Add("skp", "application/x-koan");
                    _Dic.Add("skt", "application/x-koan");
                    _Dic.Add("smi", "application/smil");
                    _Dic.Add("smil", "application/smil");
                    _Dic.Add("snd", "audio/basic");
                    _Dic.Add("so", "application/octet-stream");
                    _Dic.Add("spl", "application/x-futuresplash");
                    _Dic.Add("src", "application/x-wais-source");
                    _Dic.Add("sv4cpio", "application/x-sv4cpio");
                    _Dic.Add("sv4crc", "application/x-sv4crc");
                    _Dic.Add("svg", "image/svg+xml");
                    _Dic.Add("swf", "application/x-shockwave-flash");
                    _Dic.Add("t", "application/x-troff");
                    _Dic.Add("tar", "application/x-tar");
                    _Dic.Add("tcl", "application/x-tcl");
                    _Dic.Add("tex", "application/x-tex");
                    _Dic.Add("texi", "application/x-texinfo");
                    _Dic.Add("texinfo", "application/x-texinfo");
                    _Dic.Add("tif", "image/tiff");
                    _Dic.Add("tiff", "image/tiff");
                    _Dic.Add("tr", "application/x-troff");
                    _Dic.Add("tsv", "text/tab-separated-values");
                    _Dic.Add("txt", "text/plain");
                    _Dic.Add("ustar", "application/x-ustar");
                    _Dic.Add("vcd", "application/x-cdlink");
                    _Dic.Add("vrml", "model/vrml");
                    _Dic.Add("vxml", "application/voicexml+xml");
                    _Dic.Add("wav", "audio/x-wav");
                    _Dic.Add("wbmp", "image/vnd.wap.wbmp");
                    _Dic.Add("wbmxl", "application/vnd.wap.wbxml");
                    _Dic.Add("wml", "text/vnd.wap.wml");
                    _Dic.Add("wmlc", "application/vnd.wap.wmlc");
                    _Dic.Add("wmls", "text/vnd.wap.wmlscript");
                    _Dic.Add("wmlsc", "application/vnd.wap.wmlscriptc");
                    _Dic.Add("wrl", "model/vrml");
                    _Dic.Add("xbm", "image/x-xbitmap");
                    _Dic.Add("xht", "application/xhtml+xml");
                    _Dic.Add("xhtml", "application/xhtml+xml");
                    _Dic.Add("xls", "application/vnd.ms-excel");
                    _Dic.Add("xml", "application/xml");
                    _Dic.Add("xpm", "image/x-xpixmap");
                    _Dic.Add("xsl", "application/xml");
                    _Dic.Add("xslt", "application/xslt+xml");
                    _Dic.Add("xul", "application/vnd.mozilla.xul+xml");
                    _Dic.Add("xwd", "image/x-xwindowdump");
                    _Dic.Add("xyz", "chemical/x-xyz");
                    _Dic.Add("zip", "application/zip");
                    // These two extensions are mapped to text/plain, so their contents are
                    // reported as text instead of falling to the octet-stream default.
                    _Dic.Add("cnc", "text/plain");
                    _Dic.Add("sql", "text/plain");

                    // These entries sit outside the alphabetical run. Order has no effect on
                    // lookup because the Dictionary is keyed by hash, but it makes duplicate keys
                    // harder to spot by eye.
                    _Dic.Add("dwg", "application/dwg");
                    _Dic.Add("dxf", "application/dxf");
                }

                // The return is outside the lock statement, which covers only the if block; by
                // this point the field holds the finished table.
                return _Dic;
            }
        }

        /// <summary>
        /// Returns mime type from file extension of a file or a uri. 
        /// </summary>
        /// <param name="ext"></param>
        /// <returns></returns>
        public static string GetMime(string ext)
        {
            // Returned for any extension not in the table, including an empty string or input that
            // reduces to empty after trimming and dot removal.
            string _mime = @"application/octet-stream";

            // ext must not be null, since ToLower is called on it directly. Case is folded with
            // the current culture before the trim. For example, " .PNG " becomes ".png" here, then
            // "png" below, and maps to image/png.
            string _ext = ext.ToLower().Trim();
            // Only one leading dot is removed: "." becomes "" and "..png" becomes ".png", neither
            // of which is a key, so both give the default. A full file name such as "photo.png" is
            // looked up whole and also gives the default.
            if (_ext.StartsWith("."))
                _ext = _ext.Substring(1, _ext.Length - 1);

            // Each use of _MimeDic enters the lock again, so a hit costs two locked reads:
            // ContainsKey, then the indexer.
            if (_MimeDic.ContainsKey(_ext))
                return _MimeDic[_ext];
            else
                return _mime;
        }
    }
}
