using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Text.RegularExpressions;
using Xunit;

namespace RentaRo.Tests
{
    public class ResourcesTests
    {
        // The strings the program passes to string.Format, with the arguments its callers pass
        // (ReportLayout.cs, ELTEVEXWave.cs, FrmUpdate.cs, ELTEVEXMain.cs, ELTEVEXFrmSelectFile.cs,
        // CPITLayout.cs). Every other string is plain text or a
        // prefix joined to a format, so it must hold no placeholder at all.
        static readonly Dictionary<string, object[]> Formats = new Dictionary<string, object[]>
        {
            { "String100", new object[] { 12 } },
            { "String101", new object[] { 3, 25.0d } },
            { "String102", new object[] { 3, 25.0d } },
            { "String103", new object[] { 3, 25.0d } },
            { "String104", new object[] { 3, 25.0d } },
            { "String109", new object[] { 4100f, 3500f, 3800f, 120.5f, 0.032f } },
            { "String115", new object[] { "I", 3, 25.0d } },
            { "String163", new object[] { 2 } },
            { "String164", new object[] { "1.0.1\r\n", "2020-01-01\r\n", "fixes\r\n" } },
            { "String181", new object[] { "1-1.PIT" } },
            { "String182", new object[] { "/tmp/prj" } },
            { "String183", new object[] { "1-1" } },
            { "String189", new object[] { 1 } },
            { "String190", new object[] { 1, "2" } },
        };

        [Fact]
        public void Every_string_has_english_text_and_formats_with_its_callers_arguments()
        {
            var rm = new ResourceManager("RentaRo.Properties.Resources", typeof(ConfigHelper).Assembly);
            var en = new CultureInfo("en");
            // tryParents false: the English set comes from the satellite en/RentaRo.resources.dll.
            var names = Keys(rm.GetResourceSet(CultureInfo.InvariantCulture, true, false));
            Assert.Equal(135, names.Count);
            var enSet = rm.GetResourceSet(en, true, false);
            Assert.NotNull(enSet);
            // String65 names the shipped default layout files, so it stays as it is in every language.
            Assert.Equal(names.Where(n => n != "String65"), Keys(enSet));
            Assert.NotEqual(rm.GetString("String2", new CultureInfo("zh-CN")), rm.GetString("String2", en));

            foreach (var culture in new[] { new CultureInfo("zh-CN"), en })
                foreach (var name in names)
                {
                    string text = rm.GetString(name, culture);
                    var used = Regex.Matches(text, @"\{(\d+)").Cast<Match>()
                        .Select(m => int.Parse(m.Groups[1].Value)).Distinct().OrderBy(i => i).ToList();
                    object[] args;
                    if (!Formats.TryGetValue(name, out args)) args = new object[0];
                    Assert.True(Enumerable.Range(0, args.Length).SequenceEqual(used), culture + " " + name + ": " + text);
                    Assert.NotEmpty(string.Format(text + ":{0}", args.Concat(new object[] { 1 }).ToArray()));
                }
        }

        static List<string> Keys(ResourceSet set)
        {
            return set.Cast<DictionaryEntry>().Where(e => e.Value is string)
                .Select(e => (string)e.Key).OrderBy(k => k).ToList();
        }
    }
}
