/*
 * Drives the visitor module end to end on an in-memory test server. Each test creates records by
 * posting the create form and reads them back through the JSON list endpoint; it then checks the
 * rendered pages and the posted reviews. Every post goes through PostAsync, which fetches the form
 * page first to copy its antiforgery token. All tests share one factory and therefore one record
 * store, so each test uses its own card name and filters by it to see only its own records.
 */
using System.Net;
using System.Net.Http.Json;
using System.Text.Json;
using System.Text.RegularExpressions;
using Microsoft.AspNetCore.Mvc.Testing;
using Xunit;

namespace Zalvotia.Ics.Visitor.Web.Tests;

/// <summary>
/// Each job through the program as Program starts it: pages fetched and forms posted over HTTP.
/// </summary>
public class VisitorJobsTests : IClassFixture<WebApplicationFactory<Program>>
{
    /// <summary>
    /// The door id that every create form posts; records created with it are expected to show the
    /// door name North Gate.
    /// </summary>
    private const string NorthGate = "3a1f0c52-0000-4000-8000-000000000001";
    private readonly HttpClient _client;

    public VisitorJobsTests(WebApplicationFactory<Program> factory)
    {
        // Redirects are not followed, so a test can assert the redirect status and its Location
        // header itself.
        _client = factory.CreateClient(new WebApplicationFactoryClientOptions { AllowAutoRedirect = false });
    }

    [Fact]
    public async Task MyCheck_HasMenuItemAndFilterPresetToNotChecked()
    {
        var page = await _client.GetStringAsync("/Visitor/MyCheck");

        Assert.Contains("<li id=\"Ics.Visitor.MyCheck\"><a href=\"/Visitor/MyCheck\">", page);
        // The list page opens with its state filter preset to NotChecked, whose value is zero.
        Assert.Contains("<option selected=\"selected\" value=\"0\">NotChecked</option>", page);
        Assert.Contains(">Start date</label>", page);
    }

    [Fact]
    public async Task Create_ShowsDoorFormAndStoresRecord()
    {
        var page = await _client.GetStringAsync($"/Visitor/Records/VisitorRecord/CreateModal?doorId={NorthGate}");
        // The hidden DoorId field is prefilled from the doorId query value.
        Assert.Matches($"value=\"{NorthGate}\" type=\"hidden\"[^>]*name=\"ViewModel.DoorId\"", page);
        Assert.Matches("readonly=\"readonly\"[^>]*name=\"ViewModel.WxOpenId\"", page);
        Assert.Contains("<textarea rows=\"3\"", page);

        var record = await CreateAsync("Create", "2026-12-10T09:30");

        Assert.Equal("North Gate", record.GetProperty("door").GetProperty("name").GetString());
        Assert.Equal("Visit Create", record.GetProperty("recordContent").GetString());
    }

    [Fact]
    public async Task Create_WithEmptyRequiredField_IsRefusedAndSavesNothing()
    {
        // An empty Name breaks the form's validation, so the page answers 400 before its handler
        // runs.
        var response = await PostAsync($"/Visitor/Records/VisitorRecord/CreateModal?doorId={NorthGate}", new()
        {
            ["ViewModel.DoorId"] = NorthGate, ["ViewModel.RecordTime"] = "2026-12-10T09:30",
            ["ViewModel.CardNumber"] = "Refused", ["ViewModel.Name"] = "", ["ViewModel.RecordContent"] = "x"
        });

        Assert.Equal(HttpStatusCode.BadRequest, response.StatusCode);
        // No record with this card reaches the store.
        Assert.Empty(await ListAsync("CardNumber=Refused"));
    }

    [Fact]
    public async Task Edit_OpensPrefilledAndKeepsChange()
    {
        var id = (await CreateAsync("Edit", "2026-12-10T09:30")).GetProperty("id").GetString();
        var url = $"/Visitor/Records/VisitorRecord/EditModal?id={id}";
        // The edit form shows the door name read-only, taken from the stored record.
        Assert.Matches("readonly=\"readonly\"[^>]*name=\"ViewModel.DoorName\" value=\"North Gate\"", await _client.GetStringAsync(url));

        var response = await PostAsync(url, new()
        {
            ["Id"] = id!, ["ViewModel.RecordTime"] = "2026-12-11T14:05", ["ViewModel.CardNumber"] = "Card Edit",
            ["ViewModel.Name"] = "Edited", ["ViewModel.RecordContent"] = "Delivery", ["ViewModel.CheckState"] = "0",
            ["ViewModel.CheckUserId"] = "5b0e1d2a-1111-4222-8333-444455556666"
        });

        Assert.Equal(HttpStatusCode.NoContent, response.StatusCode);
        var record = Assert.Single(await ListAsync("CardNumber=Card Edit"));
        Assert.Equal("Edited", record.GetProperty("name").GetString());
        // A time posted without seconds comes back with zero seconds and no offset.
        Assert.Equal("2026-12-11T14:05:00", record.GetProperty("recordTime").GetString());
    }

    [Fact]
    public async Task DetailWidget_ShowsAreaDoorAndTimeToTheMinute()
    {
        // Seconds are given here to show that the detail widget cuts the time to the minute.
        var id = (await CreateAsync("Detail", "2026-12-10T09:30:45")).GetProperty("id").GetString();

        var page = await _client.GetStringAsync($"/Visitor/MyCheck/Check?id={id}");

        Assert.Contains("href=\"/Components/Visitor/VisitorRecordDetailWidget/index.css\"", page);
        Assert.Contains("href=\"/Components/Visitor/VisitorRecordCheckWidget/index.css\"", page);
        Assert.Contains("name=\"AreaName\" value=\"Main Campus\"", page);
        Assert.Contains("name=\"DoorName\" value=\"North Gate\"", page);
        Assert.Contains("name=\"RecordTime\" value=\"2026-12-10 09:30\"", page);
    }

    [Fact]
    public async Task Check_StoresReviewWithTimeNowAndLeavesDefaultList()
    {
        var id = (await CreateAsync("Check", "2026-12-10T09:30")).GetProperty("id").GetString();
        // The lower bound sits one minute back, so a small gap between the test's and the server's
        // readings of the local clock cannot fail the check.
        var before = DateTime.Now.AddMinutes(-1);

        // State 1 is Passed; the empty time field binds to null, so the service fills in now.
        var response = await ReviewAsync($"/Visitor/MyCheck/Check?id={id}", id!, "1", "", "Badge given");

        Assert.Equal(HttpStatusCode.Redirect, response.StatusCode);
        Assert.Equal("/Visitor/MyCheck", response.Headers.Location!.OriginalString);
        // The passed record has left the NotChecked list, which is the list page's default view.
        Assert.Empty(await ListAsync("CheckState=0&CardNumber=Card Check"));
        var record = Assert.Single(await ListAsync("CheckState=1&CardNumber=Card Check"));
        Assert.Equal("Badge given", record.GetProperty("checkContent").GetString());
        Assert.True(record.GetProperty("checkTime").GetDateTime() > before);
    }

    [Fact]
    public async Task CheckModal_AnswersNoContentAndKeepsGivenTime()
    {
        var id = (await CreateAsync("Modal", "2026-12-10T09:30")).GetProperty("id").GetString();

        // State 2 is Rejected; here the explicit time is posted and must be kept as given.
        var response = await ReviewAsync($"/Visitor/MyCheck/CheckModal?id={id}", id!, "2", "2026-12-12T08:00", "No appointment");

        Assert.Equal(HttpStatusCode.NoContent, response.StatusCode);
        var record = Assert.Single(await ListAsync("CheckState=2&CardNumber=Card Modal"));
        Assert.Equal("2026-12-12T08:00:00", record.GetProperty("checkTime").GetString());
    }

    [Fact]
    public async Task Check_WithEmptyNote_IsRefusedAndStoresNothing()
    {
        var id = (await CreateAsync("Unnoted", "2026-12-10T09:30")).GetProperty("id").GetString();

        // An empty note is refused with 400, and the record stays NotChecked.
        var response = await ReviewAsync($"/Visitor/MyCheck/Check?id={id}", id!, "1", "", "");

        Assert.Equal(HttpStatusCode.BadRequest, response.StatusCode);
        Assert.Single(await ListAsync("CheckState=0&CardNumber=Card Unnoted"));
    }

    [Fact]
    public async Task List_FiltersByNameAndDatesWithWholeEndDay_NewestFirst()
    {
        // The two Range records fall on consecutive days at 23:30 and 00:10; Ranger falls on an
        // earlier day and also matches the name filter, because Contains matches substrings.
        await CreateAsync("Range", "2026-11-03T23:30");
        await CreateAsync("Range", "2026-11-04T00:10");
        await CreateAsync("Ranger", "2026-11-02T08:00");

        // Start and end are the same day, so only 23:30 falls between that midnight and the next
        // one; the 00:10 record of the following day is excluded.
        var throughEndDay = await ListAsync("Name=Range&StartTime=2026-11-03&EndTime=2026-11-03");
        var all = await ListAsync("Name=Range");

        Assert.Equal("2026-11-03T23:30:00", Assert.Single(throughEndDay).GetProperty("recordTime").GetString());
        Assert.Equal(["2026-11-04T00:10:00", "2026-11-03T23:30:00", "2026-11-02T08:00:00"],
            all.Select(record => record.GetProperty("recordTime").GetString()));
    }

    /// <summary>
    /// Posts the create form, then finds the new record through the list, filtered by card and by
    /// the date part of the time.
    /// </summary>
    private async Task<JsonElement> CreateAsync(string name, string time)
    {
        var response = await PostAsync($"/Visitor/Records/VisitorRecord/CreateModal?doorId={NorthGate}", new()
        {
            ["ViewModel.DoorId"] = NorthGate, ["ViewModel.RecordTime"] = time, ["ViewModel.CardNumber"] = $"Card {name}",
            ["ViewModel.Name"] = name, ["ViewModel.RecordContent"] = $"Visit {name}"
        });
        Assert.Equal(HttpStatusCode.NoContent, response.StatusCode);
        // The first ten characters of the time are its date. The newest match comes first, and a
        // longer card such as Card Ranger also matches Card Range.
        return (await ListAsync($"CardNumber=Card {name}&StartTime={time[..10]}&EndTime={time[..10]}"))[0];
    }

    private Task<HttpResponseMessage> ReviewAsync(string url, string id, string state, string time, string note)
    {
        // An empty time string posts an empty field, which binds to a null CheckTime.
        return PostAsync(url, new()
        {
            ["Id"] = id, ["ViewModel.CheckState"] = state, ["ViewModel.CheckTime"] = time, ["ViewModel.CheckContent"] = note
        });
    }

    private async Task<List<JsonElement>> ListAsync(string query)
    {
        // The query is appended as given. The records come back as JSON elements with camel-cased
        // property names.
        return (await _client.GetFromJsonAsync<List<JsonElement>>($"/api/app/visitor-my-check?{query}"))!;
    }

    // Fetches the form's page for its antiforgery token, then posts the fields as a browser does.
    private async Task<HttpResponseMessage> PostAsync(string url, Dictionary<string, string> fields)
    {
        // The GET must come first, because the form post needs the token this page renders.
        var page = await _client.GetStringAsync(url);
        fields["__RequestVerificationToken"] = Regex.Match(page, "name=\"__RequestVerificationToken\" type=\"hidden\" value=\"([^\"]+)\"").Groups[1].Value;
        return await _client.PostAsync(url, new FormUrlEncodedContent(fields));
    }
}
