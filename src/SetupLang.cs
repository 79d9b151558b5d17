namespace WireCamSetup {
    /// <summary>Język na liście instalatora: kod (np. "pl") i nazwa we własnym języku.</summary>
    internal sealed class SetupLang {
        public string Code { get; }
        public string Native { get; }

        public SetupLang(string code, string nativeName) {
            Code = code;
            Native = nativeName;
        }
    }
}
