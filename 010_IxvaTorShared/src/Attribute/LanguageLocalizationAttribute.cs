namespace IxvaTor.Shared.Attribute
{
    /// <summary>
    /// The title of an enum value in one UI language.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Field, AllowMultiple = true)]
    public sealed class LanguageLocalizationAttribute : System.Attribute
    {
        public LanguageLocalizationAttribute(string language, string text)
        {
            Language = language;
            Text = text;
        }

        public string Language { get; }

        public string Text { get; }
    }
}
