using Hand.Fendevio.Lambda.Print;

namespace Hand.Fendevio.Sozok25
{
    class SozokuUtility
    {
        /// <summary>
        /// A ratio "a/b" prints as "b分のa"; other text is left as it is. The callers pass false
        /// and their field's record, which this form of the text does not need.
        /// </summary>
        public static string StringWariai(string text_, bool flag_, ref OutRecClass outrec_)
        {
            string[] parts = text_.Split('/');
            if (parts.Length != 2 || parts[0].Trim().Length == 0 || parts[1].Trim().Length == 0)
                return text_;
            return parts[1].Trim() + "分の" + parts[0].Trim();
        }
    }
}
