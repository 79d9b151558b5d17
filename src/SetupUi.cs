/*
 * Keeps the interface language of the installer and uninstaller, together with all of its texts. A
 * table built once in code maps each text key to its translations. T looks a key up in Current,
 * then English, then Polish, and otherwise returns the key itself. DetectPreferred picks the
 * starting language from the Language= line of the INI in the last install folder, then the
 * default folder, then the system language. Set changes Current only to a code in Languages, and
 * every incoming code goes through Normalize and Known first. Flag loads per-language pictures
 * from embedded resources and caches them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace WireCamSetup {
    /// <summary>
    /// Instalator: język z ostatniej instalacji / domyślnego folderu / systemu albo podany język;
    /// teksty w kodzie, flagi z zasobów osadzonych.
    /// </summary>
    internal static class SetupUi {
        /// <summary>
        /// Concatenated into the win.title rows that Build creates with Add. Build runs only once,
        /// when the type is first initialized, so those titles carry whatever this value is at that
        /// moment.
        /// </summary>
        public const string AppVersion = "1.5.0";

        /// <summary>
        /// Starts as Polish and is changed only by Set, which accepts only codes from Languages. T
        /// reads this property on every lookup. A change therefore affects the next T call, not
        /// texts that were already fetched.
        /// </summary>
        public static string Current { get; private set; } = "pl";

        /// <summary>Flaga języka z zasobów osadzonych; wynik (także brak flagi) jest buforowany.</summary>
        public static Image Flag(string code) {
            // Normalizing first makes "pl", "PL" and "pl-PL" share one cache entry and one
            // resource search. An input of "nb" looks up the English picture.
            code = Normalize(code);
            Image cached;
            // A cached null also counts as a hit, so a missing flag does not cause a rescan of the
            // manifest on later calls.
            if (_flags.TryGetValue(code, out cached)) return cached;
            Image built = null;
            try {
                // Resources are scanned in the order the manifest reports them, and the first one
                // that matches and decodes wins.
                var asm = Assembly.GetExecutingAssembly();
                foreach (string res in asm.GetManifestResourceNames()) {
                    // A name matches if it ends in ".<code>.png", or contains "flags.<code>" or
                    // "flags\<code>", all ignoring case. For "de", a resource named
                    // "X.flags.de.png" passes all three tests. The two substring tests also accept
                    // names where the code is followed by other characters.
                    if (!res.EndsWith("." + code + ".png", StringComparison.OrdinalIgnoreCase)
                        && res.IndexOf("flags." + code, StringComparison.OrdinalIgnoreCase) < 0
                        && res.IndexOf("flags\\" + code, StringComparison.OrdinalIgnoreCase) < 0)
                        continue;
                    using (Stream s = asm.GetManifestResourceStream(res)) {
                        // A resource listed in the manifest but yielding no stream is skipped, and
                        // the scan moves on to the next name.
                        if (s == null) continue;
                        using (var img = Image.FromStream(s)) {
                            // kopia, żeby obraz nie zależał od zamykanego strumienia
                            built = new Bitmap(img);
                            // Stops at the first decoded picture. Leaving the using blocks
                            // disposes both the stream and the decoded original, so only the
                            // Bitmap copy outlives the loop.
                            break;
                        }
                    }
                }
            } catch {
                // Any exception, for example from a resource that is not a valid image, ends the
                // whole scan rather than only skipping that resource. The result becomes null.
                built = null;
            }
            // The outcome is stored even when it is null. This is what makes the lookup above
            // return early for languages without a flag.
            _flags[code] = built;
            return built;
        }

        /// <summary>
        /// The keys are already lowercase after Normalize. The case-insensitive comparer makes that
        /// irrelevant anyway.
        /// </summary>
        static readonly Dictionary<string, Image> _flags = new Dictionary<string, Image>(
            StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Reduces a culture or language tag to the form used as a key everywhere else in this
        /// class. Null becomes "", and the result is not checked against Languages here; Known does
        /// that.
        /// </summary>
        static string Normalize(string code) {
            // For example, " pt-BR " becomes "pt-br" here, and the next step shortens it to "pt".
            string b = (code ?? "").Trim().ToLowerInvariant();
            // A separator at index 2 marks a region or script suffix: "en_US" gives "en" and
            // "zh-Hans" gives "zh". Codes of two letters or fewer, or longer codes such as "fil",
            // are left as they are.
            if (b.Length > 2 && (b[2] == '-' || b[2] == '_')) b = b.Substring(0, 2);
            // The aliases fold codes onto supported entries: both Norwegian tags become English,
            // "ua" becomes "uk" and "cz" becomes "cs". Anything else passes through unchanged.
            switch (b) {
                case "nb":
                case "nn":
                    return "en";
                case "ua":
                    return "uk";
                case "cz":
                    return "cs";
                default:
                    return b;
            }
        }

        /// <summary>
        /// Returns the matching code from Languages or null, using exact ordinal equality. Callers
        /// must normalize first: Known("DE") and Known("de-DE") are null, while Known("de") is
        /// "de".
        /// </summary>
        static string Known(string code) {
            foreach (SetupLang L in Languages)
                if (L.Code == code) return L.Code;
            return null;
        }

        /// <summary>Język systemu, o ile jest obsługiwany; w przeciwnym razie angielski.</summary>
        public static string DetectOs() {
            // TwoLetterISOLanguageName of the thread's UI culture is normalized like any other
            // input. A German UI gives "de" and a Norwegian Bokmål UI gives "nb", which is turned
            // into "en".
            string sys = Normalize(CultureInfo.CurrentUICulture.TwoLetterISOLanguageName);
            // Any language not in Languages, such as "it", ends in English rather than in
            // Current's initial Polish.
            return Known(sys) ?? "en";
        }

        /// <summary>Język z INI ostatniej instalacji → z INI w domyślnym folderze → język systemu.</summary>
        public static string DetectPreferred() {
            // The try block covers the InstallPaths calls and path building as well as the file
            // reads. Any exception there skips straight to the system language.
            try {
                string last = InstallPaths.ReadLast();
                // A null from ReadLast skips the last-install check and moves on to the default
                // folder.
                if (last != null) {
                    string fromIni = ReadIniLanguage(Path.Combine(last, "WireCam.ini"));
                    // ReadIniLanguage already returns only codes known to Languages. A non-null
                    // value here is therefore valid for Set.
                    if (fromIni != null) return fromIni;
                }
                // Second source: the INI in the default install folder, used when the last install
                // gave no usable language.
                string def = ReadIniLanguage(Path.Combine(
                    InstallPaths.DefaultInstallDir, "WireCam.ini"));
                if (def != null) return def;
            } catch { /* ignore */ }
            // Reached when neither INI gives a supported language or an exception occurred. The
            // system UI language is then used, or English.
            return DetectOs();
        }

        /// <summary>Odczyt «Language=xx» z pliku INI instalacji.</summary>
        public static string ReadIniLanguage(string path) {
            // A blank path or a missing file returns null without throwing, so callers can pass
            // paths that may not exist.
            if (string.IsNullOrWhiteSpace(path) || !File.Exists(path)) return null;
            try {
                // The whole file is read at once. INI sections are not tracked, so a Language=
                // line in any section counts.
                foreach (string line in File.ReadAllLines(path)) {
                    string t = line.Trim();
                    // The prefix test ignores case, but no space is allowed before '='. "Language
                    // = de" trims to a line starting "Language =" and is skipped.
                    if (!t.StartsWith("Language=", StringComparison.OrdinalIgnoreCase)) continue;
                    // The value is trimmed, normalized and checked. The line "  LANGUAGE= de-DE "
                    // trims to "LANGUAGE= de-DE", the value " de-DE" trims to "de-DE", Normalize
                    // gives "de" and Known returns "de".
                    string code = Known(Normalize(t.Substring("Language=".Length).Trim()));
                    // An unsupported value such as "Language=it" does not stop the search. A later
                    // Language= line in the same file can still supply a supported code.
                    if (code != null) return code;
                }
            } catch { /* ignore */ }
            // Returned when no line gives a supported code, or when reading the file threw.
            return null;
        }

        /// <summary>
        /// Normalizes and checks the code before switching. Set("UA") makes Current "uk" and
        /// Set("en_GB") makes it "en".
        /// </summary>
        public static void Set(string code) {
            string k = Known(Normalize(code));
            // An unsupported or empty code, such as Set("it") or Set(null), leaves Current
            // unchanged and raises no error.
            if (k != null) Current = k;
        }

        /// <summary>
        /// The single list of supported codes: Known, and so Set, ReadIniLanguage and DetectOs,
        /// accept only these 15. Native is the name written in that language itself. A code added
        /// here without rows in Build shows English texts through T's fallback.
        /// </summary>
        public static readonly SetupLang[] Languages = new[] {
            new SetupLang("cs", "Čeština"),
            new SetupLang("de", "Deutsch"),
            new SetupLang("en", "English"),
            new SetupLang("es", "Español"),
            new SetupLang("et", "Eesti"),
            new SetupLang("fr", "Français"),
            new SetupLang("ja", "日本語"),
            new SetupLang("lt", "Lietuvių"),
            new SetupLang("lv", "Latviešu"),
            new SetupLang("pl", "Polski"),
            new SetupLang("ro", "Română"),
            new SetupLang("ru", "Русский"),
            new SetupLang("sk", "Slovenčina"),
            new SetupLang("tr", "Türkçe"),
            new SetupLang("uk", "Українська"),
        };

        /// <summary>Podpis w liście języków: «nazwa natywna (nazwa w bieżącym języku)»; bez nawiasu, gdy obie są takie same lub brak tłumaczenia.</summary>
        public static string ListLabel(SetupLang lang) {
            // The name of the language in the current interface language. For example, with
            // Current = "de" and lang.Code = "pl", it is "Polnisch", and the label becomes
            // "Polski (Polnisch)".
            string localName = T("lang." + lang.Code);
            // T returns the key itself when no row exists, hence the "lang." prefix test. An equal
            // name gives only the native name: with Current "pl", "lang.pl" is "Polski" and the
            // label is just "Polski". The comparison uses the thread culture, not Current.
            if (string.IsNullOrEmpty(localName) || localName.StartsWith("lang.", StringComparison.Ordinal)
                || string.Equals(localName, lang.Native, StringComparison.CurrentCultureIgnoreCase)) {
                return lang.Native;
            }
            // With Current "tr" and the Czech entry, T gives "Çekçe" and the label is "Čeština
            // (Çekçe)".
            return lang.Native + " (" + localName + ")";
        }

        /// <summary>
        /// Lookup order is Current, then English, then Polish, then the key itself, so T never
        /// returns null. With Current "tr", T("ok") is "Tamam", and T("no.such.key") is
        /// "no.such.key".
        /// </summary>
        public static string T(string key) {
            Dictionary<string, string> row;
            string v;
            // An empty translation in the current language does not count and falls through to
            // English.
            if (_t.TryGetValue(key, out row) && row.TryGetValue(Current, out v) && !string.IsNullOrEmpty(v))
                return v;
            // Only a non-empty English text is used. With Current "ja" and a row lacking "ja", the
            // English text appears.
            if (_t.TryGetValue(key, out row) && row.TryGetValue("en", out v) && !string.IsNullOrEmpty(v))
                return v;
            // Polish is the last stored fallback and, unlike the two above, is returned even when
            // it is empty.
            if (_t.TryGetValue(key, out row) && row.TryGetValue("pl", out v)) return v;
            // Reached only when the key has no row at all, or a row without "pl" and without
            // non-empty current or English texts.
            return key;
        }

        /// <summary>
        /// Built once, during type initialization. Build uses only the constant AppVersion, so the
        /// declaration order of the other static fields does not matter to it. An exception inside
        /// Build would leave the class unusable.
        /// </summary>
        static readonly Dictionary<string, Dictionary<string, string>> _t = Build();

        /// <summary>
        /// Tabela tekstów: wspólne języki przez Add, et/lt/lv dopisywane przez Balt, tr przez Tur
        /// (tylko do kluczy już dodanych).
        /// </summary>
        static Dictionary<string, Dictionary<string, string>> Build() {
            // Text keys are case-sensitive: T("OK") does not find the "ok" row. Language codes
            // inside a row ignore case.
            var d = new Dictionary<string, Dictionary<string, string>>(StringComparer.Ordinal);

            // Creates a fresh row from a flat list of alternating language code and text.
            // Assigning d[key] replaces any earlier row for that key, so calling Add again for a
            // key would drop entries that Balt or Tur had already added.
            Action<string, string[]> Add = delegate (string key, string[] kv) {
                var row = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                // Steps in pairs and stops when no full pair is left. A list of 5 items reads
                // pairs 0–1 and 2–3 and ignores the fifth item.
                for (int i = 0; i + 1 < kv.Length; i += 2) row[kv[i]] = kv[i + 1];
                d[key] = row;
            };

            // Adds or overwrites the Estonian, Lithuanian and Latvian texts of an existing row, in
            // that parameter order (et, lt, lv).
            Action<string, string, string, string> Balt = delegate (string key, string et, string lt, string lv) {
                Dictionary<string, string> row;
                // A key that Add has not created yet is ignored silently. This is why every Balt
                // call comes after all Add calls, and why a misspelled key simply leaves those
                // languages on the English fallback.
                if (!d.TryGetValue(key, out row)) return;
                row["et"] = et;
                row["lt"] = lt;
                row["lv"] = lv;
            };

            // Adds or overwrites the Turkish text of an existing row. Like Balt, it does nothing
            // for a key that has no row yet.
            Action<string, string> Tur = delegate (string key, string tr) {
                Dictionary<string, string> row;
                if (!d.TryGetValue(key, out row)) return;
                row["tr"] = tr;
            };

            // Wspólne (pl, en, de, fr, es, uk, ru, cs, ja, ro, sk) — bez et, lt, lv, tr (tr: poniżej).
            Add("win.title", new[] { "pl", "Instalator WireCam v" + AppVersion,
                "en", "WireCam v" + AppVersion + " installer", "de", "WireCam v" + AppVersion + " Setup",
                "fr", "Installeur WireCam v" + AppVersion, "es", "Instalador WireCam v" + AppVersion,
                "uk", "Інсталятор WireCam v" + AppVersion, "ru", "Установщик WireCam v" + AppVersion,
                "cs", "Instalátor WireCam v" + AppVersion, "ja", "WireCam v" + AppVersion + " インストーラー",
                "ro", "Instalator WireCam v" + AppVersion, "sk", "Inštalátor WireCam v" + AppVersion });
            Add("app.sub", new[] { "pl", "Generator programów Wire EDM dla maszyn Agie",
                "en", "Wire EDM program generator for Agie machines",
                "de", "Wire-EDM-Programmgenerator für Agie-Maschinen",
                "fr", "Générateur de programmes Wire EDM pour machines Agie",
                "es", "Generador de programas Wire EDM para máquinas Agie",
                "uk", "Генератор програм Wire EDM для верстатів Agie",
                "ru", "Генератор программ Wire EDM для станков Agie",
                "cs", "Generátor programů Wire EDM pro stroje Agie",
                "ja", "Agie ワイヤ放電加工機向けプログラム生成",
                "ro", "Generator de programe Wire EDM pentru mașini Agie", "sk", "Generátor programov Wire EDM pre stroje Agie" });
            // Each translation keeps the {0} placeholder, so switching languages does not change
            // which format argument the text expects.
            Add("welcome.ver", new[] { "pl", "Wersja {0}", "en", "Version {0}", "de", "Version {0}",
                "fr", "Version {0}", "es", "Versión {0}", "uk", "Версія {0}", "ru", "Версия {0}",
                "cs", "Verze {0}", "ja", "バージョン {0}", "ro", "Versiunea {0}", "sk", "Verzia {0}" });
            Add("setup.lang", new[] { "pl", "Język instalatora", "en", "Installer language",
                "de", "Installationssprache", "fr", "Langue de l’installeur", "es", "Idioma del instalador",
                "uk", "Мова інсталятора", "ru", "Язык установщика", "cs", "Jazyk instalátoru",
                "ja", "インストーラーの言語", "ro", "Limba instalatorului", "sk", "Jazyk inštalátora" });
            Add("next", new[] { "pl", "Dalej", "en", "Next", "de", "Weiter", "fr", "Suivant",
                "es", "Siguiente", "uk", "Далі", "ru", "Далее", "cs", "Další", "ja", "次へ", "ro", "Înainte", "sk", "Ďalej" });
            Add("back", new[] { "pl", "Wstecz", "en", "Back", "de", "Zurück", "fr", "Retour",
                "es", "Atrás", "uk", "Назад", "ru", "Назад", "cs", "Zpět", "ja", "戻る", "ro", "Înapoi", "sk", "Späť" });
            Add("lic.title", new[] { "pl", "Umowa licencyjna", "en", "License agreement",
                "de", "Lizenzvereinbarung", "fr", "Contrat de licence", "es", "Acuerdo de licencia",
                "uk", "Ліцензійна угода", "ru", "Лицензионное соглашение", "cs", "Licenční smlouva",
                "ja", "使用許諾契約", "ro", "Acord de licență", "sk", "Licenčná zmluva" });
            Add("lic.accept", new[] { "pl", "Akceptuję warunki umowy licencyjnej",
                "en", "I accept the terms of the license agreement", "de", "Ich akzeptiere die Bedingungen der Lizenzvereinbarung",
                "fr", "J’accepte les conditions du contrat de licence", "es", "Acepto los términos del acuerdo de licencia",
                "uk", "Я приймаю умови ліцензійної угоди", "ru", "Я принимаю условия лицензионного соглашения",
                "cs", "Přijímám podmínky licenční smlouvy", "ja", "使用許諾契約の条項に同意します",
                "ro", "Accept termenii acordului de licență", "sk", "Prijímam podmienky licenčnej zmluvy" });
            Add("lang", new[] { "pl", "Język", "en", "Language", "de", "Sprache", "fr", "Langue",
                "es", "Idioma", "uk", "Мова", "ru", "Язык", "cs", "Jazyk", "ja", "言語", "ro", "Limbă", "sk", "Jazyk" });
            Add("location", new[] { "pl", "Lokalizacja instalacji", "en", "Install location",
                "de", "Installationsordner", "fr", "Emplacement d’installation", "es", "Ubicación de instalación",
                "uk", "Розташування встановлення", "ru", "Папка установки", "cs", "Umístění instalace",
                "ja", "インストール先", "ro", "Locația instalării", "sk", "Umiestnenie inštalácie" });
            Add("browse", new[] { "pl", "Przeglądaj", "en", "Browse", "de", "Durchsuchen", "fr", "Parcourir",
                "es", "Examinar", "uk", "Огляд", "ru", "Обзор", "cs", "Procházet", "ja", "参照",
                "ro", "Răsfoiește", "sk", "Prehľadávať" });
            Add("browse.dlg", new[] { "pl", "Wybierz folder instalacji WireCam", "en", "Choose the WireCam install folder",
                "de", "Installationsordner für WireCam wählen", "fr", "Choisir le dossier d’installation WireCam",
                "es", "Elija la carpeta de instalación de WireCam", "uk", "Виберіть папку встановлення WireCam",
                "ru", "Выберите папку установки WireCam", "cs", "Vyberte složku instalace WireCam",
                "ja", "WireCam のインストール先フォルダーを選択", "ro", "Alegeți folderul de instalare WireCam",
                "sk", "Vyberte priečinok inštalácie WireCam" });
            Add("desktop", new[] { "pl", "Skrót na pulpicie", "en", "Desktop shortcut", "de", "Desktopverknüpfung",
                "fr", "Raccourci Bureau", "es", "Acceso directo en el escritorio", "uk", "Ярлик на робочому столі",
                "ru", "Ярлык на рабочем столе", "cs", "Zástupce na ploše", "ja", "デスクトップショートカット",
                "ro", "Comandă rapidă pe desktop", "sk", "Odkaz na ploche" });
            Add("hint", new[] { "pl", "Wybierz folder i kliknij Zainstaluj. Istniejące pliki zostaną zastąpione.",
                "en", "Choose a folder and click Install. Existing files will be overwritten.",
                "de", "Ordner wählen und Installieren klicken. Vorhandene Dateien werden überschrieben.",
                "fr", "Choisir un dossier et cliquer sur Installer. Les fichiers existants seront remplacés.",
                "es", "Elija una carpeta y pulse Instalar. Se sobrescribirán los archivos existentes.",
                "uk", "Виберіть папку й натисніть Установити. Існуючі файли буде замінено.",
                "ru", "Выберите папку и нажмите Установить. Существующие файлы будут заменены.",
                "cs", "Vyberte složku a klikněte na Instalovat. Existující soubory budou přepsány.",
                "ja", "フォルダーを選び、インストールをクリック。既存ファイルは上書きされます。",
                "ro", "Alegeți un folder și apăsați Instalează. Fișierele existente vor fi înlocuite.",
                "sk", "Vyberte priečinok a kliknite na Inštalovať. Existujúce súbory budú nahradené." });
            Add("install", new[] { "pl", "Zainstaluj", "en", "Install", "de", "Installieren",
                "fr", "Installer", "es", "Instalar", "uk", "Установити", "ru", "Установить",
                "cs", "Instalovat", "ja", "インストール", "ro", "Instalează", "sk", "Inštalovať" });
            Add("empty.path", new[] { "pl", "Podaj lokalizację instalacji.", "en", "Enter an install location.",
                "de", "Installationsort angeben.", "fr", "Indiquer l’emplacement d’installation.", "es", "Indique la ubicación de instalación.",
                "uk", "Вкажіть розташування встановлення.", "ru", "Укажите папку установки.",
                "cs", "Zadejte umístění instalace.", "ja", "インストール先を入力してください。",
                "ro", "Indicați locația instalării.", "sk", "Zadajte umiestnenie inštalácie." });
            // The single {0} placeholder is kept in every language of this row.
            Add("bad.path", new[] { "pl", "Niepoprawna ścieżka: {0}",
                "en", "Invalid path: {0}", "de", "Ungültiger Pfad: {0}", "fr", "Chemin invalide : {0}",
                "es", "Ruta no válida: {0}", "uk", "Неправильний шлях: {0}", "ru", "Неверный путь: {0}",
                "cs", "Neplatná cesta: {0}", "ja", "無効なパス: {0}", "ro", "Cale nevalidă: {0}",
                "sk", "Neplatná cesta: {0}" });
            Add("running.title", new[] { "pl", "WireCam jest uruchomiony",
                "en", "WireCam is running", "de", "WireCam läuft", "fr", "WireCam est ouvert",
                "es", "WireCam está en ejecución", "uk", "WireCam запущено", "ru", "WireCam запущен",
                "cs", "WireCam běží", "ja", "WireCam が実行中です", "ro", "WireCam rulează",
                "sk", "WireCam je spustený" });
            Add("running.msg", new[] { "pl", "WireCam jest uruchomiony. Zamknąć wszystkie instancje i kontynuować instalację?",
                "en", "WireCam is running. Close all instances and continue the installation?",
                "de", "WireCam läuft. Alle Instanzen schließen und die Installation fortsetzen?",
                "fr", "WireCam est ouvert. Fermer toutes les instances et continuer l’installation ?",
                "es", "WireCam está en ejecución. ¿Cerrar todas las instancias y continuar la instalación?",
                "uk", "WireCam запущено. Закрити всі вікна й продовжити встановлення?",
                "ru", "WireCam запущен. Закрыть все окна и продолжить установку?",
                "cs", "WireCam běží. Zavřít všechny instance a pokračovat v instalaci?",
                "ja", "WireCam が実行中です。すべて終了してインストールを続けますか？",
                "ro", "WireCam rulează. Închideți toate instanțele și continuați instalarea?",
                "sk", "WireCam je spustený. Zavrieť všetky inštancie a pokračovať v inštalácii?" });
            Add("aborted", new[] { "pl", "Instalacja przerwana.", "en", "Installation cancelled.",
                "de", "Installation abgebrochen.", "fr", "Installation annulée.", "es", "Instalación cancelada.",
                "uk", "Встановлення скасовано.", "ru", "Установка прервана.", "cs", "Instalace zrušena.",
                "ja", "インストールを中止しました。", "ro", "Instalare anulată.", "sk", "Inštalácia zrušená." });
            Add("closing", new[] { "pl", "Zamykanie WireCam…",
                "en", "Closing WireCam…", "de", "WireCam wird beendet…", "fr", "Fermeture de WireCam…",
                "es", "Cerrando WireCam…", "uk", "Закриття WireCam…", "ru", "Закрытие WireCam…",
                "cs", "Ukončování WireCam…", "ja", "WireCam を終了しています…", "ro", "Se închide WireCam…", "sk", "Uzatvára sa WireCam…" });
            Add("close.fail", new[] { "pl", "Nie udało się zamknąć WireCam. Zamknij program i spróbuj ponownie.",
                "en", "Could not close WireCam. Close the program and try again.", "de", "WireCam konnte nicht beendet werden. Programm schließen und erneut versuchen.",
                "fr", "Impossible de fermer WireCam. Fermer le programme et réessayer.", "es", "No se pudo cerrar WireCam. Cierre el programa e inténtelo de nuevo.",
                "uk", "Не вдалося закрити WireCam. Закрийте програму й спробуйте знову.", "ru", "Не удалось закрыть WireCam. Закройте программу и повторите попытку.",
                "cs", "WireCam se nepodařilo ukončit. Zavřete program a zkuste to znovu.", "ja", "WireCam を終了できませんでした。閉じてから再試行してください。",
                "ro", "Nu s-a putut închide WireCam. Închideți programul și încercați din nou.", "sk", "WireCam sa nepodarilo zatvoriť. Zatvorte program a skúste znova." });
            Add("installing", new[] { "pl", "Instalowanie…", "en", "Installing…", "de", "Installieren…",
                "fr", "Installation…", "es", "Instalando…", "uk", "Встановлення…", "ru", "Установка…",
                "cs", "Instalace…", "ja", "インストール中…", "ro", "Se instalează…", "sk", "Inštaluje sa…" });
            // Two positional placeholders, {0} before {1}, appear in the same order in every
            // language of this row.
            Add("installing.n", new[] { "pl", "Instalowanie… {0}/{1}", "en", "Installing… {0}/{1}", "de", "Installieren… {0}/{1}",
                "fr", "Installation… {0}/{1}", "es", "Instalando… {0}/{1}", "uk", "Встановлення… {0}/{1}",
                "ru", "Установка… {0}/{1}", "cs", "Instalace… {0}/{1}", "ja", "インストール中… {0}/{1}",
                "ro", "Se instalează… {0}/{1}", "sk", "Inštaluje sa… {0}/{1}" });
            Add("noperm", new[] { "pl", "Brak uprawnień do tego folderu. Wybierz inną lokalizację albo uruchom instalator jako administrator.",
                "en", "No permission for this folder. Choose another location or run the installer as administrator.", "de", "Keine Berechtigung für diesen Ordner. Anderen Ort wählen oder Setup als Administrator starten.",
                "fr", "Pas d’autorisation pour ce dossier. Choisir un autre emplacement ou exécuter en administrateur.", "es", "Sin permiso para esta carpeta. Elija otra ubicación o ejecute el instalador como administrador.",
                "uk", "Немає прав до цієї папки. Виберіть інше місце або запустіть інсталятор від імені адміністратора.", "ru", "Нет прав на эту папку. Выберите другое место или запустите установщик от имени администратора.",
                "cs", "K této složce nemáte oprávnění. Zvolte jiné umístění nebo spusťte instalátor jako správce.", "ja", "このフォルダーへの権限がありません。別の場所を選ぶか、管理者として実行してください。",
                "ro", "Nu aveți drepturi pentru acest folder. Alegeți altă locație sau rulați instalatorul ca administrator.", "sk", "Do tohto priečinka nemáte oprávnenie. Vyberte iné umiestnenie alebo spustite inštalátor ako správca." });
            Add("fail", new[] { "pl", "Instalacja nie powiodła się: {0}", "en", "Installation failed: {0}", "de", "Installation fehlgeschlagen: {0}",
                "fr", "Échec de l’installation : {0}", "es", "Error de instalación: {0}", "uk", "Встановлення не вдалося: {0}",
                "ru", "Установка не удалась: {0}", "cs", "Instalace selhala: {0}", "ja", "インストールに失敗しました: {0}",
                "ro", "Instalarea a eșuat: {0}", "sk", "Inštalácia zlyhala: {0}" });
            Add("done.status", new[] { "pl", "Zainstalowano.", "en", "Installed.", "de", "Installiert.", "fr", "Installé.",
                "es", "Instalado.", "uk", "Встановлено.", "ru", "Установлено.", "cs", "Nainstalováno.", "ja", "インストールしました。",
                "ro", "Instalat.", "sk", "Nainštalované." });
            Add("done.title", new[] { "pl", "Instalacja zakończona", "en", "Installation complete", "de", "Installation abgeschlossen",
                "fr", "Installation terminée", "es", "Instalación completada", "uk", "Встановлення завершено", "ru", "Установка завершена",
                "cs", "Instalace dokončena", "ja", "インストール完了", "ro", "Instalare finalizată", "sk", "Inštalácia dokončená" });
            // The embedded \n splits the message into two lines in every language.
            Add("done.msg", new[] { "pl", "WireCam został zainstalowany.\nUruchomić teraz?",
                "en", "WireCam has been installed.\nLaunch it now?", "de", "WireCam wurde installiert.\nJetzt starten?",
                "fr", "WireCam a été installé.\nLancer maintenant ?", "es", "WireCam se ha instalado.\n¿Iniciar ahora?",
                "uk", "WireCam установлено.\nЗапустити зараз?", "ru", "WireCam установлен.\nЗапустить сейчас?",
                "cs", "WireCam byl nainstalován.\nSpustit nyní?", "ja", "WireCam をインストールしました。\n今すぐ起動しますか？",
                "ro", "WireCam a fost instalat.\nPorniți acum?", "sk", "WireCam bol nainštalovaný.\nSpustiť teraz?" });
            Add("yes", new[] { "pl", "Tak", "en", "Yes", "de", "Ja", "fr", "Oui", "es", "Sí", "uk", "Так", "ru", "Да",
                "cs", "Ano", "ja", "はい", "ro", "Da", "sk", "Áno" });
            Add("no", new[] { "pl", "Nie", "en", "No", "de", "Nein", "fr", "Non", "es", "No", "uk", "Ні", "ru", "Нет",
                "cs", "Ne", "ja", "いいえ", "ro", "Nu", "sk", "Nie" });
            // The row holds "OK" for every listed language. Only the Turkish entry, added by Tur,
            // differs.
            Add("ok", new[] { "pl", "OK", "en", "OK", "de", "OK", "fr", "OK", "es", "OK", "uk", "OK", "ru", "OK", "cs", "OK", "ja", "OK", "ro", "OK", "sk", "OK" });
            Add("payload.missing", new[] { "pl", "Brak pakietu instalacyjnego.", "en", "Installer package is missing.", "de", "Installationspaket fehlt.", "fr", "Paquet d’installation manquant.", "es", "Falta el paquete de instalación.", "uk", "Немає пакета встановлення.", "ru", "Нет пакета установки.", "cs", "Chybí instalační balíček.", "ja", "インストーラーパッケージがありません。", "ro", "Lipsește pachetul de instalare.", "sk", "Chýba inštalačný balík." });
            Add("payload.badpath", new[] { "pl", "Niepoprawna ścieżka w pakiecie: {0}", "en", "Invalid path in package: {0}", "de", "Ungültiger Pfad im Paket: {0}", "fr", "Chemin invalide dans le paquet : {0}", "es", "Ruta no válida en el paquete: {0}", "uk", "Неправильний шлях у пакеті: {0}", "ru", "Неверный путь в пакете: {0}", "cs", "Neplatná cesta v balíčku: {0}", "ja", "パッケージ内の無効なパス: {0}", "ro", "Cale nevalidă în pachet: {0}", "sk", "Neplatná cesta v balíku: {0}" });
            // From here on the keys start with "un." and hold the uninstaller's texts. They use
            // the same table, Current and fallback chain as the installer texts.
            Add("un.win.title", new[] { "pl", "Odinstaluj WireCam", "en", "Uninstall WireCam", "de", "WireCam deinstallieren",
                "fr", "Désinstaller WireCam", "es", "Desinstalar WireCam", "uk", "Видалити WireCam", "ru", "Удалить WireCam",
                "cs", "Odinstalovat WireCam", "ja", "WireCam をアンインストール", "ro", "Dezinstalare WireCam", "sk", "Odinštalovať WireCam" });
            Add("un.sub", new[] { "pl", "Wskaż folder instalacji. Domyślnie ten sam, co w instalatorze.",
                "en", "Choose the install folder. Default is the last installer location.",
                "de", "Installationsordner wählen. Standard ist der letzte Setup-Ort.", "fr", "Choisir le dossier d’installation. Par défaut : dernier emplacement.",
                "es", "Elija la carpeta de instalación. Por defecto: la última ubicación.", "uk", "Вкажіть папку встановлення. За замовчуванням — остання з інсталятора.",
                "ru", "Укажите папку установки. По умолчанию — последняя из установщика.", "cs", "Vyberte složku instalace. Výchozí je poslední umístění z instalátoru.",
                "ja", "インストール先フォルダーを指定。既定は前回の場所です。", "ro", "Alegeți folderul de instalare. Implicit: ultima locație din instalator.",
                "sk", "Vyberte priečinok inštalácie. Predvolené je posledné umiestnenie." });
            Add("un.hint", new[] { "pl", "Usunięte zostaną pliki programu, skróty menu Start i pulpit.",
                "en", "Program files, Start Menu and desktop shortcuts will be removed.",
                "de", "Programmdateien sowie Startmenü- und Desktopverknüpfungen werden entfernt.",
                "fr", "Les fichiers, les raccourcis du menu Démarrer et du Bureau seront supprimés.",
                "es", "Se eliminarán los archivos y los accesos del menú Inicio y del escritorio.",
                "uk", "Буде видалено файли програми, ярлики меню Пуск і робочого столу.",
                "ru", "Будут удалены файлы программы, ярлыки меню Пуск и рабочего стола.",
                "cs", "Odstraní se soubory programu, zástupci v nabídce Start a na ploše.",
                "ja", "プログラム、スタートメニューとデスクトップのショートカットを削除します。",
                "ro", "Se vor elimina fișierele, comenzile din meniul Start și de pe desktop.",
                "sk", "Odstránia sa súbory programu, odkazy v ponuke Štart a na ploche." });
            Add("un.button", new[] { "pl", "Odinstaluj", "en", "Uninstall", "de", "Deinstallieren", "fr", "Désinstaller",
                "es", "Desinstalar", "uk", "Видалити", "ru", "Удалить", "cs", "Odinstalovat", "ja", "アンインストール",
                "ro", "Dezinstalează", "sk", "Odinštalovať" });
            Add("un.confirm.title", new[] { "pl", "Odinstalować WireCam?", "en", "Uninstall WireCam?", "de", "WireCam deinstallieren?",
                "fr", "Désinstaller WireCam ?", "es", "¿Desinstalar WireCam?", "uk", "Видалити WireCam?", "ru", "Удалить WireCam?",
                "cs", "Odinstalovat WireCam?", "ja", "WireCam をアンインストールしますか？", "ro", "Dezinstalați WireCam?", "sk", "Odinštalovať WireCam?" });
            // The Japanese text puts {0} at the end on its own line, while the others end with "
            // ?". Format placeholders are positional, so the order of the text does not matter.
            Add("un.confirm.msg", new[] { "pl", "Usunąć WireCam z folderu:\n{0} ?", "en", "Remove WireCam from:\n{0} ?", "de", "WireCam aus diesem Ordner entfernen:\n{0} ?",
                "fr", "Supprimer WireCam du dossier :\n{0} ?", "es", "¿Quitar WireCam de la carpeta:\n{0} ?", "uk", "Видалити WireCam з папки:\n{0} ?",
                "ru", "Удалить WireCam из папки:\n{0} ?", "cs", "Odebrat WireCam ze složky:\n{0} ?", "ja", "このフォルダーから WireCam を削除しますか？\n{0}",
                "ro", "Eliminați WireCam din folder:\n{0} ?", "sk", "Odstrániť WireCam z priečinka:\n{0} ?" });
            Add("un.running.msg", new[] { "pl", "WireCam jest uruchomiony. Zamknąć wszystkie instancje i kontynuować deinstalację?",
                "en", "WireCam is running. Close all instances and continue uninstall?", "de", "WireCam läuft. Alle Instanzen schließen und die Deinstallation fortsetzen?",
                "fr", "WireCam est ouvert. Fermer toutes les instances et continuer la désinstallation ?", "es", "WireCam está en ejecución. ¿Cerrar todas las instancias y continuar la desinstalación?",
                "uk", "WireCam запущено. Закрити всі вікна й продовжити видалення?", "ru", "WireCam запущен. Закрыть все окна и продолжить удаление?",
                "cs", "WireCam běží. Zavřít všechny instance a pokračovat v odinstalaci?", "ja", "WireCam が実行中です。すべて終了してアンインストールを続けますか？",
                "ro", "WireCam rulează. Închideți toate instanțele și continuați dezinstalarea?", "sk", "WireCam je spustený. Zavrieť všetky inštancie a pokračovať v odinštalácii?" });
            Add("un.aborted", new[] { "pl", "Deinstalacja przerwana.", "en", "Uninstall cancelled.", "de", "Deinstallation abgebrochen.", "fr", "Désinstallation annulée.", "es", "Desinstalación cancelada.",
                "uk", "Видалення скасовано.", "ru", "Удаление прервано.", "cs", "Odinstalace zrušena.", "ja", "アンインストールを中止しました。",
                "ro", "Dezinstalare anulată.", "sk", "Odinštalácia zrušená." });
            Add("un.missing", new[] { "pl", "W tym folderze nie ma instalacji WireCam.", "en", "No WireCam installation in this folder.", "de", "In diesem Ordner ist keine WireCam-Installation.", "fr", "Pas d’installation WireCam dans ce dossier.", "es", "No hay una instalación de WireCam en esta carpeta.",
                "uk", "У цій папці немає встановленого WireCam.", "ru", "В этой папке нет установки WireCam.", "cs", "V této složce není instalace WireCam.", "ja", "このフォルダーに WireCam はありません。",
                "ro", "Nu există o instalare WireCam în acest folder.", "sk", "V tomto priečinku nie je inštalácia WireCam." });
            Add("un.working", new[] { "pl", "Usuwanie…", "en", "Removing…", "de", "Wird entfernt…", "fr", "Suppression…", "es", "Eliminando…", "uk", "Видалення…", "ru", "Удаление…", "cs", "Odstraňování…", "ja", "削除中…", "ro", "Se elimină…", "sk", "Odstraňuje sa…" });
            // Same {0}/{1} pattern as installing.n, with the same argument order.
            Add("un.working.n", new[] { "pl", "Usuwanie… {0}/{1}", "en", "Removing… {0}/{1}", "de", "Wird entfernt… {0}/{1}", "fr", "Suppression… {0}/{1}", "es", "Eliminando… {0}/{1}",
                "uk", "Видалення… {0}/{1}", "ru", "Удаление… {0}/{1}", "cs", "Odstraňování… {0}/{1}", "ja", "削除中… {0}/{1}",
                "ro", "Se elimină… {0}/{1}", "sk", "Odstraňuje sa… {0}/{1}" });
            Add("un.noperm", new[] { "pl", "Brak uprawnień do tego folderu. Uruchom deinstalator jako administrator.", "en", "No permission for this folder. Run the uninstaller as administrator.", "de", "Keine Berechtigung für diesen Ordner. Deinstallation als Administrator starten.", "fr", "Pas d’autorisation pour ce dossier. Exécuter la désinstallation en administrateur.", "es", "Sin permiso para esta carpeta. Ejecute el desinstalador como administrador.",
                "uk", "Немає прав до цієї папки. Запустіть деінсталятор від імені адміністратора.", "ru", "Нет прав на эту папку. Запустите удаление от имени администратора.", "cs", "K této složce nemáte oprávnění. Spusťte odinstalátor jako správce.", "ja", "このフォルダーへの権限がありません。管理者として実行してください。",
                "ro", "Nu aveți drepturi pentru acest folder. Rulați dezinstalatorul ca administrator.", "sk", "Do tohto priečinka nemáte oprávnenie. Spustite odinštalátor ako správca." });
            Add("un.fail", new[] { "pl", "Deinstalacja nie powiodła się: {0}", "en", "Uninstall failed: {0}", "de", "Deinstallation fehlgeschlagen: {0}", "fr", "Échec de la désinstallation : {0}", "es", "Error al desinstalar: {0}",
                "uk", "Видалення не вдалося: {0}", "ru", "Удаление не удалось: {0}", "cs", "Odinstalace selhala: {0}", "ja", "アンインストールに失敗しました: {0}",
                "ro", "Dezinstalarea a eșuat: {0}", "sk", "Odinštalácia zlyhala: {0}" });
            Add("un.done.status", new[] { "pl", "Odinstalowano.", "en", "Uninstalled.", "de", "Deinstalliert.", "fr", "Désinstallé.", "es", "Desinstalado.",
                "uk", "Видалено.", "ru", "Удалено.", "cs", "Odinstalováno.", "ja", "アンインストールしました。", "ro", "Dezinstalat.", "sk", "Odinštalované." });
            Add("un.done.title", new[] { "pl", "Deinstalacja zakończona", "en", "Uninstall complete", "de", "Deinstallation abgeschlossen", "fr", "Désinstallation terminée", "es", "Desinstalación completada",
                "uk", "Видалення завершено", "ru", "Удаление завершено", "cs", "Odinstalace dokončena", "ja", "アンインストール完了", "ro", "Dezinstalare finalizată", "sk", "Odinštalácia dokončená" });
            Add("un.done.msg", new[] { "pl", "WireCam został usunięty.", "en", "WireCam has been removed.", "de", "WireCam wurde entfernt.", "fr", "WireCam a été supprimé.", "es", "WireCam se ha eliminado.",
                "uk", "WireCam видалено.", "ru", "WireCam удалён.", "cs", "WireCam byl odebrán.", "ja", "WireCam を削除しました。", "ro", "WireCam a fost eliminat.", "sk", "WireCam bol odstránený." });
            // The language-name rows list et, lt and lv directly in Add, and Balt is never called
            // for "lang." keys. Only Turkish is supplied later, by Tur. ListLabel reads these rows
            // in the current language.
            Add("lang.pl", new[] { "pl", "Polski", "en", "Polish", "de", "Polnisch", "fr", "Polonais", "es", "Polaco", "uk", "Польська", "ru", "Польский", "cs", "Polština", "ja", "ポーランド語", "ro", "Poloneză", "sk", "Poľština",
                "lt", "Lenkų", "lv", "Poļu", "et", "Poola" });
            Add("lang.en", new[] { "pl", "Angielski", "en", "English", "de", "Englisch", "fr", "Anglais", "es", "Inglés", "uk", "Англійська", "ru", "Английский", "cs", "Angličtina", "ja", "英語", "ro", "Engleză", "sk", "Angličtina",
                "lt", "Anglų", "lv", "Angļu", "et", "Inglise" });
            Add("lang.de", new[] { "pl", "Niemiecki", "en", "German", "de", "Deutsch", "fr", "Allemand", "es", "Alemán", "uk", "Німецька", "ru", "Немецкий", "cs", "Němčina", "ja", "ドイツ語", "ro", "Germană", "sk", "Nemčina",
                "lt", "Vokiečių", "lv", "Vācu", "et", "Saksa" });
            Add("lang.fr", new[] { "pl", "Francuski", "en", "French", "de", "Französisch", "fr", "Français", "es", "Francés", "uk", "Французька", "ru", "Французский", "cs", "Francouzština", "ja", "フランス語", "ro", "Franceză", "sk", "Francúzština",
                "lt", "Prancūzų", "lv", "Franču", "et", "Prantsuse" });
            Add("lang.es", new[] { "pl", "Hiszpański", "en", "Spanish", "de", "Spanisch", "fr", "Espagnol", "es", "Español", "uk", "Іспанська", "ru", "Испанский", "cs", "Španělština", "ja", "スペイン語", "ro", "Spaniolă", "sk", "Španielčina",
                "lt", "Ispanų", "lv", "Spāņu", "et", "Hispaania" });
            Add("lang.uk", new[] { "pl", "Ukraiński", "en", "Ukrainian", "de", "Ukrainisch", "fr", "Ukrainien", "es", "Ucraniano", "uk", "Українська", "ru", "Украинский", "cs", "Ukrajinština", "ja", "ウクライナ語", "ro", "Ucraineană", "sk", "Ukrajinčina",
                "lt", "Ukrainiečių", "lv", "Ukraiņu", "et", "Ukraina" });
            Add("lang.ru", new[] { "pl", "Rosyjski", "en", "Russian", "de", "Russisch", "fr", "Russe", "es", "Ruso", "uk", "Російська", "ru", "Русский", "cs", "Ruština", "ja", "ロシア語", "ro", "Rusă", "sk", "Ruština",
                "lt", "Rusų", "lv", "Krievu", "et", "Vene" });
            Add("lang.cs", new[] { "pl", "Czeski", "en", "Czech", "de", "Tschechisch", "fr", "Tchèque", "es", "Checo", "uk", "Чеська", "ru", "Чешский", "cs", "Čeština", "ja", "チェコ語", "ro", "Cehă", "sk", "Čeština",
                "lt", "Čekų", "lv", "Čehu", "et", "Tšehhi" });
            Add("lang.ja", new[] { "pl", "Japoński", "en", "Japanese", "de", "Japanisch", "fr", "Japonais", "es", "Japonés", "uk", "Японська", "ru", "Японский", "cs", "Japonština", "ja", "日本語", "ro", "Japoneză", "sk", "Japončina",
                "lt", "Japonų", "lv", "Japāņu", "et", "Jaapani" });
            Add("lang.ro", new[] { "pl", "Rumuński", "en", "Romanian", "de", "Rumänisch", "fr", "Roumain", "es", "Rumano", "uk", "Румунська", "ru", "Румынский", "cs", "Rumunština", "ja", "ルーマニア語", "ro", "Română", "sk", "Rumunčina",
                "lt", "Rumunų", "lv", "Rumāņu", "et", "Rumeenia" });
            Add("lang.sk", new[] { "pl", "Słowacki", "en", "Slovak", "de", "Slowakisch", "fr", "Slovaque", "es", "Eslovaco", "uk", "Словацька", "ru", "Словацкий", "cs", "Slovenština", "ja", "スロバキア語", "ro", "Slovacă", "sk", "Slovenčina",
                "lt", "Slovakų", "lv", "Slovāku", "et", "Slovaki" });
            // Here the lt entry equals the Native name in Languages. ListLabel therefore shows a
            // Lithuanian interface without brackets for Lithuanian.
            Add("lang.lt", new[] { "pl", "Litewski", "en", "Lithuanian", "de", "Litauisch", "fr", "Lituanien", "es", "Lituano", "uk", "Литовська", "ru", "Литовский", "cs", "Litevština", "ja", "リトアニア語", "ro", "Lituaniană", "sk", "Litovčina",
                "lt", "Lietuvių", "lv", "Lietuviešu", "et", "Leedu" });
            Add("lang.lv", new[] { "pl", "Łotewski", "en", "Latvian", "de", "Lettisch", "fr", "Letton", "es", "Letón", "uk", "Латвійська", "ru", "Латышский", "cs", "Lotyština", "ja", "ラトビア語", "ro", "Letonă", "sk", "Lotyština",
                "lt", "Latvių", "lv", "Latviešu", "et", "Läti" });
            Add("lang.et", new[] { "pl", "Estoński", "en", "Estonian", "de", "Estnisch", "fr", "Estonien", "es", "Estonio", "uk", "Естонська", "ru", "Эстонский", "cs", "Estonština", "ja", "エストニア語", "ro", "Estonă", "sk", "Estónčina",
                "lt", "Estų", "lv", "Igauņu", "et", "Eesti" });
            // The only "lang." row that already holds "tr" in Add, so Tur is not called for this
            // key below.
            Add("lang.tr", new[] { "pl", "Turecki", "en", "Turkish", "de", "Türkisch", "fr", "Turc", "es", "Turco", "uk", "Турецька", "ru", "Турецкий", "cs", "Turečtina", "ja", "トルコ語", "ro", "Turcă", "sk", "Turečtina",
                "lt", "Turkų", "lv", "Turku", "et", "Türgi", "tr", "Türkçe" });

            // Runs after all Add calls so every key exists; otherwise the guard in Balt would drop
            // these texts. Unlike the Add rows, these titles are literal strings and do not read
            // AppVersion.
            Balt("win.title", "WireCam v1.5.0 paigaldus", "WireCam v1.5.0 diegimo programa", "WireCam v1.5.0 instalētājs");
            Balt("app.sub", "Traaterosiooniprogrammide generaator Agie masinatele", "Viela EDM programų generatorius Agie staklėms",
                "Stieples EDM programmu ģenerators Agie iekārtām");
            // Lithuanian and Latvian share the same word here, "Versija", and both keep the {0}
            // placeholder.
            Balt("welcome.ver", "Versioon {0}", "Versija {0}", "Versija {0}");
            Balt("setup.lang", "Paigalduskeel", "Diegimo programos kalba", "Instalētāja valoda");
            Balt("next", "Edasi", "Toliau", "Tālāk");
            Balt("back", "Tagasi", "Atgal", "Atpakaļ");
            Balt("lic.title", "Litsentsileping", "Licencijos sutartis", "Licences līgums");
            Balt("lic.accept", "Nõustun litsentsilepingu tingimustega", "Sutinku su licencijos sutarties sąlygomis",
                "Piekrītu licences līguma noteikumiem");
            Balt("lang", "Keel", "Kalba", "Valoda");
            Balt("location", "Paigalduskoht", "Diegimo vieta", "Instalācijas vieta");
            Balt("browse", "Sirvi", "Naršyti", "Pārlūkot");
            Balt("browse.dlg", "Valige WireCam paigalduskaust", "Pasirinkite WireCam diegimo aplanką", "Izvēlieties WireCam instalācijas mapi");
            Balt("desktop", "Töölaua otsetee", "Darbalaukio spartusis klavišas", "Darbvirsmas saīsne");
            Balt("hint", "Valige kaust ja klõpsake Paigalda. Olemasolevad failid kirjutatakse üle.", "Pasirinkite aplanką ir spustelėkite Diegti. Esami failai bus perrašyti.",
                "Izvēlieties mapi un noklikšķiniet Instalēt. Esošie faili tiks pārrakstīti.");
            Balt("install", "Paigalda", "Diegti", "Instalēt");
            Balt("empty.path", "Sisestage paigalduskoht.", "Nurodykite diegimo vietą.", "Norādiet instalācijas vietu.");
            Balt("bad.path", "Vigane tee: {0}", "Neteisingas kelias: {0}", "Nederīgs ceļš: {0}");
            Balt("running.title", "WireCam töötab", "WireCam paleistas", "WireCam darbojas");
            Balt("running.msg", "WireCam töötab. Kas sulgeda kõik aknad ja jätkata paigaldust?", "WireCam paleistas. Uždaryti visus langus ir tęsti diegimą?", "WireCam darbojas. Vai aizvērt visus logus un turpināt instalāciju?");
            Balt("aborted", "Paigaldus tühistati.", "Diegimas nutrauktas.", "Instalācija atcelta.");
            Balt("closing", "WireCam suletakse…", "WireCam uždaromas…", "WireCam tiek aizvērts…");
            Balt("close.fail", "WireCam ei õnnestunud sulgeda. Sulgege programm ja proovige uuesti.",
                "Nepavyko uždaryti WireCam. Uždarykite programą ir bandykite dar kartą.", "Neizdevās aizvērt WireCam. Aizveriet programmu un mēģiniet vēlreiz.");
            Balt("installing", "Paigaldamine…", "Diegiama…", "Instalē…");
            // Keeps the {0}/{1} order of the other languages for the same arguments.
            Balt("installing.n", "Paigaldamine… {0}/{1}", "Diegiama… {0}/{1}", "Instalē… {0}/{1}");
            Balt("noperm", "Selle kausta jaoks puudub õigus. Valige teine asukoht või käivitage paigaldus administraatorina.",
                "Nėra teisių šiam aplankui. Pasirinkite kitą vietą arba paleiskite diegimo programą kaip administratorius.", "Nav atļaujas šai mapei. Izvēlieties citu vietu vai palaidiet instalētāju kā administrators.");
            Balt("fail", "Paigaldus ebaõnnestus: {0}", "Diegimas nepavyko: {0}", "Instalācija neizdevās: {0}");
            Balt("done.status", "Paigaldatud.", "Įdiegta.", "Instalēts.");
            Balt("done.title", "Paigaldus valmis", "Diegimas baigtas", "Instalācija pabeigta");
            Balt("done.msg", "WireCam on paigaldatud.\nKas käivitada kohe?", "WireCam įdiegtas.\nPaleisti dabar?", "WireCam ir instalēts.\nVai palaist tūlīt?");
            Balt("yes", "Jah", "Taip", "Jā");
            Balt("no", "Ei", "Ne", "Nē");
            // Even identical values must be added. Without this call T would fall back to the
            // English "OK" for these three languages, with the same visible result.
            Balt("ok", "OK", "OK", "OK");
            Balt("payload.missing", "Paigalduspakett puudub.", "Nėra diegimo paketo.", "Trūkst instalācijas pakotnes.");
            Balt("payload.badpath", "Vigane tee paketis: {0}", "Neteisingas kelias pakete: {0}", "Nederīgs ceļš pakotnē: {0}");
            Balt("un.win.title", "WireCam eemaldamine", "Šalinti WireCam", "Atinstalēt WireCam");
            Balt("un.sub", "Valige paigalduskaust. Vaikimisi on viimane paigalduskoha asukoht.", "Nurodykite diegimo aplanką. Numatytoji — paskutinė diegimo vieta.",
                "Norādiet instalācijas mapi. Noklusējums — pēdējā instalētāja vieta.");
            Balt("un.hint", "Eemaldatakse programmfailid, Start-menüü ja töölaua otseteed.", "Bus pašalinti programos failai, meniu Pradėti ir darbalaukio spartieji klavišai.",
                "Tiks noņemti programmas faili, izvēlnes Sākt un darbvirsmas saīsnes.");
            Balt("un.button", "Eemalda", "Šalinti", "Atinstalēt");
            Balt("un.confirm.title", "Kas eemaldada WireCam?", "Šalinti WireCam?", "Atinstalēt WireCam?");
            // Like the other rows, the text keeps {0} for the folder path and \n before it.
            Balt("un.confirm.msg", "Kas eemaldada WireCam kaustast:\n{0} ?", "Pašalinti WireCam iš aplanko:\n{0} ?", "Vai noņemt WireCam no mapes:\n{0} ?");
            Balt("un.running.msg", "WireCam töötab. Kas sulgeda kõik aknad ja jätkata eemaldamist?", "WireCam paleistas. Uždaryti visus langus ir tęsti šalinimą?",
                "WireCam darbojas. Vai aizvērt visus logus un turpināt atinstalēšanu?");
            Balt("un.aborted", "Eemaldamine tühistati.", "Šalinimas nutrauktas.", "Atinstalēšana atcelta.");
            Balt("un.missing", "Selles kaustas ei ole WireCam paigaldust.", "Šiame aplanke nėra WireCam diegimo.", "Šajā mapē nav WireCam instalācijas.");
            Balt("un.working", "Eemaldamine…", "Šalinama…", "Noņem…");
            Balt("un.working.n", "Eemaldamine… {0}/{1}", "Šalinama… {0}/{1}", "Noņem… {0}/{1}");
            Balt("un.noperm", "Selle kausta jaoks puudub õigus. Käivitage eemaldaja administraatorina.",
                "Nėra teisių šiam aplankui. Paleiskite šalinimo programą kaip administratorius.", "Nav atļaujas šai mapei. Palaidiet atinstalētāju kā administrators.");
            Balt("un.fail", "Eemaldamine ebaõnnestus: {0}", "Šalinimas nepavyko: {0}", "Atinstalēšana neizdevās: {0}");
            Balt("un.done.status", "Eemaldatud.", "Pašalinta.", "Atinstalēts.");
            Balt("un.done.title", "Eemaldamine valmis", "Šalinimas baigtas", "Atinstalēšana pabeigta");
            Balt("un.done.msg", "WireCam on eemaldatud.", "WireCam pašalintas.", "WireCam ir noņemts.");

            // Turkish texts are added last. They cover the same 50 keys as Balt plus the language
            // names. Like the Baltic title, the Turkish title is a literal string.
            Tur("win.title", "WireCam v1.5.0 yükleyici");
            Tur("app.sub", "Agie tel erozyon tezgahları için program üreticisi");
            Tur("welcome.ver", "Sürüm {0}");
            Tur("setup.lang", "Yükleyici dili");
            Tur("next", "İleri");
            Tur("back", "Geri");
            Tur("lic.title", "Lisans sözleşmesi");
            Tur("lic.accept", "Lisans sözleşmesinin koşullarını kabul ediyorum");
            Tur("lang", "Dil");
            Tur("location", "Yükleme konumu");
            Tur("browse", "Gözat");
            Tur("browse.dlg", "WireCam yükleme klasörünü seçin");
            Tur("desktop", "Masaüstü kısayolu");
            Tur("hint", "Bir klasör seçip Yükle’ye tıklayın. Mevcut dosyaların üzerine yazılır.");
            Tur("install", "Yükle");
            Tur("empty.path", "Yükleme konumunu girin.");
            Tur("bad.path", "Geçersiz yol: {0}");
            Tur("running.title", "WireCam çalışıyor");
            Tur("running.msg", "WireCam çalışıyor. Tüm pencereler kapatılıp yüklemeye devam edilsin mi?");
            Tur("aborted", "Yükleme iptal edildi.");
            Tur("closing", "WireCam kapatılıyor…");
            Tur("close.fail", "WireCam kapatılamadı. Programı kapatıp yeniden deneyin.");
            Tur("installing", "Yükleniyor…");
            Tur("installing.n", "Yükleniyor… {0}/{1}");
            Tur("noperm", "Bu klasör için izin yok. Başka bir konum seçin veya yükleyiciyi yönetici olarak çalıştırın.");
            Tur("fail", "Yükleme başarısız: {0}");
            Tur("done.status", "Yüklendi.");
            Tur("done.title", "Yükleme tamamlandı");
            Tur("done.msg", "WireCam yüklendi.\nŞimdi başlatılsın mı?");
            Tur("yes", "Evet");
            Tur("no", "Hayır");
            // This is the one row where Turkish differs from the "OK" text used by every other
            // language.
            Tur("ok", "Tamam");
            Tur("payload.missing", "Yükleme paketi yok.");
            Tur("payload.badpath", "Pakette geçersiz yol: {0}");
            Tur("un.win.title", "WireCam’i kaldır");
            Tur("un.sub", "Yükleme klasörünü seçin. Varsayılan, son yükleyici konumudur.");
            Tur("un.hint", "Program dosyaları, Başlat menüsü ve masaüstü kısayolları silinir.");
            Tur("un.button", "Kaldır");
            Tur("un.confirm.title", "WireCam kaldırılsın mı?");
            Tur("un.confirm.msg", "WireCam bu klasörden kaldırılsın mı:\n{0} ?");
            Tur("un.running.msg", "WireCam çalışıyor. Tüm pencereler kapatılıp kaldırmaya devam edilsin mi?");
            Tur("un.aborted", "Kaldırma iptal edildi.");
            Tur("un.missing", "Bu klasörde WireCam kurulumu yok.");
            Tur("un.working", "Kaldırılıyor…");
            Tur("un.working.n", "Kaldırılıyor… {0}/{1}");
            Tur("un.noperm", "Bu klasör için izin yok. Kaldırıcıyı yönetici olarak çalıştırın.");
            Tur("un.fail", "Kaldırma başarısız: {0}");
            Tur("un.done.status", "Kaldırıldı.");
            Tur("un.done.title", "Kaldırma tamamlandı");
            Tur("un.done.msg", "WireCam kaldırıldı.");
            // Language names for a Turkish interface. "lang.tr" is absent here because its row was
            // created with a Turkish entry.
            Tur("lang.pl", "Lehçe");
            Tur("lang.en", "İngilizce");
            Tur("lang.de", "Almanca");
            Tur("lang.fr", "Fransızca");
            Tur("lang.es", "İspanyolca");
            Tur("lang.uk", "Ukraynaca");
            Tur("lang.ru", "Rusça");
            Tur("lang.cs", "Çekçe");
            Tur("lang.ja", "Japonca");
            Tur("lang.ro", "Rumence");
            Tur("lang.sk", "Slovakça");
            Tur("lang.lt", "Litvanca");
            Tur("lang.lv", "Letonca");
            Tur("lang.et", "Estonca");
            // After this point, the only changes to rows are the overwrites Balt and Tur made
            // above. The same dictionary lives in _t for the life of the process.
            return d;
        }
    }
}
