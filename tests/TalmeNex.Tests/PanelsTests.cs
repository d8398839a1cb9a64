using System;
using System.Linq;
using System.Windows.Forms;
using TalmeNex;
using TalmeNex.DataObjects;
using TalmeNex.DataSetSqlLiteTableAdapters;
using TalmeNex.GUI;
using Xunit;

namespace TalmeNex.Tests
{
    [Collection("Program")]
    public class PanelsTests
    {
        private readonly ProgramFixture program;

        public PanelsTests(ProgramFixture program)
        {
            this.program = program;
        }

        private static int AddContent(string title, string body, string tags)
        {
            ContentElementsTableAdapter adapter = new ContentElementsTableAdapter();
            adapter.InsertNoId(body, "name", -1, "Updated", title, "http://blog.example/" + title, "", tags, "", DateTime.Now.ToString(), title);
            return (int)((DataSetSqlLite.ContentElementsRow)adapter.GetLastID().Rows[0]).id;
        }

        [Fact]
        public void ContentPanelFiltersEditsAndRemovesStoredContent()
        {
            int first = AddContent("Apples", "about apples", "fruit");
            int second = AddContent("Roads", "about roads", "travel");
            // Reset makes ContentControlData load again, so the rows just inserted are seen.
            ProgramFixture.Reset(typeof(ContentControlData));
            PublishedContent panel = program.Ui(() => new PublishedContent());
            DataGridView grid = ProgramFixture.Field<DataGridView>(panel, "contentGridView");

            // The search text matches the tags, so "fruit" leaves only Apples.
            program.Ui(() => ProgramFixture.Field<TextBox>(panel, "searchTextBox").Text = "fruit");
            Assert.Equal(new[] { "Apples" }, program.Ui(() => grid.Rows.Cast<DataGridViewRow>().Select(r => ((ContentData)r.DataBoundItem).Title).ToArray()));
            program.Ui(() => ProgramFixture.Field<TextBox>(panel, "searchTextBox").Text = "");

            ContentControlData.Instance.UpdateContent(first, "Pears", "about pears", "fruit,green");
            ContentControlData.Instance.Remove(second);

            DataSetSqlLite.ContentElementsRow row = new ContentElementsTableAdapter().GetData().Cast<DataSetSqlLite.ContentElementsRow>().Single(r => r.id == first);
            // Editing content moves the row's status from Updated to Updating.
            Assert.Equal(new[] { "Pears", "about pears", "fruit,green", "Updating" }, new[] { row.Title, row.Body, row.Tags, row.Status });
            Assert.DoesNotContain(new ContentElementsTableAdapter().GetData().Cast<DataSetSqlLite.ContentElementsRow>(), r => r.id == second);
            // A second reset proves the edit and the removal reached the database and were not
            // only cached.
            ProgramFixture.Reset(typeof(ContentControlData));
            Assert.Equal("Pears", ContentControlData.Instance.Find(first).Title);
            Assert.Null(ContentControlData.Instance.Find(second));
        }

        [Fact]
        public void ContentGridSortsByTheClickedColumnBothWays()
        {
            AddContent("Bravo", "b", "x");
            AddContent("Alpha", "a", "x");
            AddContent("Charlie", "c", "x");
            ProgramFixture.Reset(typeof(ContentControlData));
            PublishedContent panel = program.Ui(() => new PublishedContent());
            DataGridView grid = ProgramFixture.Field<DataGridView>(panel, "contentGridView");
            DataGridViewColumn title = ProgramFixture.Field<DataGridViewColumn>(panel, "titleColumn");

            // Only the three titles added here are compared, because rows from other tests share
            // the table.
            Func<string[]> titles = () => program.Ui(() => grid.Rows.Cast<DataGridViewRow>()
                .Select(r => ((ContentData)r.DataBoundItem).Title).Where(t => t == "Alpha" || t == "Bravo" || t == "Charlie").ToArray());
            program.Ui(() => grid.Sort(title, System.ComponentModel.ListSortDirection.Ascending));
            Assert.Equal(new[] { "Alpha", "Bravo", "Charlie" }, titles());
            program.Ui(() => grid.Sort(title, System.ComponentModel.ListSortDirection.Descending));
            Assert.Equal(new[] { "Charlie", "Bravo", "Alpha" }, titles());
        }

        [Fact]
        public void DomainStatusOutsideTheListStaysUnstored()
        {
            ProgramFixture.Reset(typeof(DomainControlData));
            DomainControlData.Instance.Add("odd.example", 3, null);
            DomainData odd = DomainControlData.Instance.Data.Single(d => d.Domain == "odd.example");

            odd.PublishStatus = "no such status";
            // An unlisted status text is not stored. Adding the same domain again keeps one row
            // with status 3 and no tags.
            DomainControlData.Instance.Add("odd.example", 0, "again");

            Assert.Equal(3m, new sitesInfoTableAdapter().GetData().Cast<DataSetSqlLite.sitesInfoRow>().Single(r => r.siteUrl == "odd.example").siteToolBarStatus);
            Assert.Single(new sitesInfoTableAdapter().GetData().Cast<DataSetSqlLite.sitesInfoRow>(), r => r.siteUrl == "odd.example");
            Assert.Null(TalmeNex.UserControls.TagsControl.GetDefaultTagsFromDB("odd.example"));
        }

        [Fact]
        public void DomainPanelListsSitesAndStoresTagAndStatusChanges()
        {
            ProgramFixture.Reset(typeof(DomainControlData));
            DomainControlData.Instance.Add("news.example", 2, "daily");
            DomainControlData.Instance.Add("shop.example", 0, "deals");
            ContentControl panel = program.Ui(() => new ContentControl());
            DataGridView grid = ProgramFixture.Field<DataGridView>(panel, "domainGridView");
            // A stored status of 2 shows in the grid as publishStatusArr[2].
            Assert.Contains(new[] { "news.example", "daily", Main.publishStatusArr[2] },
                program.Ui(() => grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => (string)c.Value).ToArray()).ToList()));

            DomainData news = DomainControlData.Instance.Data.Single(d => d.Domain == "news.example");
            news.PublishStatus = Main.publishStatusArr[1];
            news.SavedTags = "weekly";
            DomainControlData.Instance.Remove("shop.example");

            ProgramFixture.Reset(typeof(DomainControlData));
            DomainData stored = DomainControlData.Instance.Data.Single(d => d.Domain == "news.example");
            Assert.Equal(Main.publishStatusArr[1], stored.PublishStatus);
            Assert.Equal("weekly", stored.SavedTags);
            // The status is stored as its index in publishStatusArr, here 1.
            Assert.Equal(1m, new sitesInfoTableAdapter().GetData().Cast<DataSetSqlLite.sitesInfoRow>().Single(r => r.siteUrl == "news.example").siteToolBarStatus);
            Assert.DoesNotContain(DomainControlData.Instance.Data, d => d.Domain == "shop.example");
        }

        [Fact]
        public void SignaturePrefixIsKeptAndShowsTheUser()
        {
            Signature first = program.Ui(() => new Signature());
            // A prefix typed in one Signature is kept, so a new Signature starts with it.
            program.Ui(() => ProgramFixture.Field<TextBox>(first, "prefixTextBox").Text = "Posted by");

            Signature next = program.Ui(() => new Signature());
            program.Ui(() => next.SetUser("frank"));

            Assert.Equal("Posted by", ProgramFixture.Field<TextBox>(next, "prefixTextBox").Text);
            Assert.Contains("Posted by", ProgramFixture.Field<TextBox>(next, "previewTextBox").Text);
            Assert.Contains("frank", ProgramFixture.Field<TextBox>(next, "previewTextBox").Text);
        }

        [Fact]
        public void AboutShowsNameAndVersion()
        {
            About about = program.Ui(() => new About());
            string text = string.Join(" ", about.Controls.Cast<Control>().Select(c => c.Text));

            Assert.Contains("ellarel publisher", text);
            Assert.Contains(typeof(Main).Assembly.GetName().Version.ToString(), text);
        }

        [Fact]
        public void LanguageChoiceIsSavedAndServesHebrewOrEnglish()
        {
            try
            {
                program.Ui(() =>
                {
                    // ChangeLanguage does not return until the dialog is answered, so a timer
                    // ticking on the UI thread clicks the Hebrew button.
                    Timer chooser = new Timer { Interval = 100 };
                    chooser.Tick += (s, e) =>
                    {
                        Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == "Language");
                        if (dialog != null)
                            dialog.Controls.OfType<Button>().Single(b => b.Text == "עברית").PerformClick();
                    };
                    chooser.Start();
                    LanguageManager.Instance.ChangeLanguage();
                    chooser.Dispose();
                });
                Assert.Equal("he", ProgramFixture.Param("lang"));
                // LocalsCache reads lang when it is created, so it is reset after each change.
                ProgramFixture.Reset(typeof(LocalsCache));
                Assert.Equal("התחבר", LocalsCache.Instance.GetLocalString("SignInLable"));

                ProgramFixture.SetParam("lang", "en");
                ProgramFixture.Reset(typeof(LocalsCache));
                Assert.Equal("Signin", LocalsCache.Instance.GetLocalString("SignInLable"));
            }
            finally
            {
                // English is restored for later tests even when an assertion fails.
                ProgramFixture.SetParam("lang", "en");
                ProgramFixture.Reset(typeof(LocalsCache));
            }
        }
    }
}
