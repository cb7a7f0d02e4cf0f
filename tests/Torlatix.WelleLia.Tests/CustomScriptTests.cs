using System;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

/// <summary>
/// A custom script rule run as the verification editor runs it. The rule's compiled assembly is a
/// file of the template on the file service; the editor posts its document to the site, which runs
/// the script in a domain of its own and answers with the changed document and the check's errors.
/// </summary>
[Collection(nameof(AppServerCollection))]
public class CustomScriptTests
{
    /// <summary>
    /// Saves a file of a template version as the file service's clients save objects: a multipart
    /// post of the object's fields, the stream name in Base64 of UTF-16, the content in "blob".
    /// </summary>
    static async Task SaveTemplateFile(int projectId, int templateId, int version, string fileName, byte[] content)
    {
        var form = new MultipartFormDataContent(DateTime.Now.Ticks.ToString());
        foreach (var (name, value) in new[] { ("Action", "Save"), ("sessionId", "0"), ("projectId", projectId.ToString()), ("batchId", "0"),
                     ("objectType", "2"), ("streamName", Convert.ToBase64String(Encoding.Unicode.GetBytes(fileName))),
                     ("objectId", templateId.ToString()), ("version", version.ToString()), ("parentId", "0") })
            form.Add(new StringContent(value), "\"" + name + "\"");
        form.Add(new ByteArrayContent(content), "\"blob\"", "\"data.txt\"");
        using (var client = new HttpClient())
            (await client.PostAsync("http://" + AppServerFixture.Host + "/WelleLia/Server/API/FileService", form)).EnsureSuccessStatusCode();
    }

    [Fact]
    public async Task custom_script_changes_its_field_and_fails_the_check()
    {
        await SaveTemplateFile(1, 1, 1, "NumberOnFile.dll", ScriptRulesTests.Compile(
            "var number = context.Field(\"number\"); number.Text = number.Text + \"/2024\"; context.CheckSucceeded = false; context.ErrorMessage = \"Invoice \" + number.Value + \" is not on file\"" +
            " + (context.Document.Batch.Attachments.IsEmpty && context.Document.Attachments.Has(\"note.txt\") ? \", see its note\" : \"\");"));
        using (var browser = new SiteTests.Browser())
        {
            var page = "?sessionId=" + await browser.Open("/QueueList?projectId=1&roleId=11") + "&projectId=1&roleId=11";
            var document = await browser.Json("/Document/GetDocument" + page + "&taskId=0&batchId=1001&documentId=1101");
            var rule = document["rules"].Children<JProperty>().Single(r => (int)r.Value["originalId"] == 9).Name;

            var result = await browser.Post("/CustomScripts/RunCustomScript" + page, ("document", document.ToString(Formatting.None)), ("batchId", "1001"), ("taskId", "0"),
                ("ruleInfo.RuleId", rule), ("ruleInfo.RuleContext[0]", "2"), ("ruleInfo.ActiveFieldId", "2"));

            Assert.Equal("INV-1001/2024", (string)result["document"]["fieldValueChunks"]["1"]["2"]["value"]);
            Assert.Contains(2, result["structureChanges"]["fieldsChanges"]["changedElementsIds"].Values<int>());
            Assert.Equal("Invoice INV-1001/2024 is not on file, see its note", (string)result["structureChanges"]["errors"]["2"]["errorMessage"]);
        }
    }
}
