// Stand-in for MarkupConverter (RTF to HTML converter, not served by any registry): hands the conversion on to the RtfPipe package.
namespace MarkupConverter
{
    public class MarkupConverter
    {
        /// <summary>Converts an RTF document to HTML.</summary>
        public string ConvertRtfToHtml(string p_strRtfText)
        {
            if (string.IsNullOrEmpty(p_strRtfText))
                return string.Empty;
            return RtfPipe.Rtf.ToHtml(p_strRtfText);
        }
    }
}
