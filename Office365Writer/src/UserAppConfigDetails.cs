/*
 * Holds a fixed set of configuration values as strings, set by the constructor and read back one
 * at a time through getValue by key name; numeric settings such as "10000" and "30.0" come back as
 * text for callers to parse.
 */
using System.Runtime.CompilerServices;

namespace Office365Writer
{
	class UserAppConfigDetails
	{
         string InlineImagesFileFormat, RetrySleep, AttachmentLimit, BlockedExtensions;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
		internal string getValue(string key)
		{
			if ( !string.IsNullOrEmpty(key))
			{
                // Keys match case-sensitively against the four field names; any other key falls
                // through to return null, as does a null or empty key.
                switch (key)
                {
                    case "AttachmentLimit": return AttachmentLimit;
                    case "BlockedExtensions": return BlockedExtensions;
                    case "RetrySleep": return RetrySleep;
                    case "InlineImagesFileFormat": return InlineImagesFileFormat;
                }
			}
			return null;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
		public UserAppConfigDetails()
		{
            InlineImagesFileFormat = "JPEG,JPG,JPE,JFIF,TIFF,PNG,GIF,BMP,DIB";
            RetrySleep = "10000";
            AttachmentLimit = "30.0";
            // Entries here are lower case with a leading dot, unlike the image format list above,
            // which has neither.
            BlockedExtensions = ".ade,.adp,.app,.asp,.bas,.bat,.cer,.chm,.cmd,.com,.cpl,.crt,.csh,.der,.exe,.fxp,.gadget,.hlp,.hta,.inf,.ins,.isp,.its,.jsp,.jse,.ksh,.lnk,.mad,.maf,.mag,.mam,.maq,.mar,.mas,.mat,.mau,.mav,.maw,.mda,.mdb,.mde,.mdt,.mdw,.mdz,.msc,.msh,.msh1,.msh2,.mshxml,.msh1xml,.msh2xml,.msi,.msp,.mst,.ops,.pcd,.pif,.plg,.prf,.prg,.pst,.reg,.scf,.scr,.sct,.shb,.shs,.ps1,.ps1xml,.ps2,.ps2xml,.psc1,.psc2,.tmp,.url,.vb,.vbe,.vbs,.vsmacros,.vsw,.ws,.wsc,.wsf,.wsh,.xnk";
        }
    }
}
