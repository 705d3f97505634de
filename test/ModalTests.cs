/*
 * Drives the controller and node modals against one host per class. Every test seeds fresh rows
 * with new ids through AddNode and opens a modal with OpenAsync. It then posts the read fields
 * back with some replaced and checks the row read in a fresh scope. A successful save answers 204
 * No Content; an unknown id answers 500.
 */
using System.Net;
using Zalvotia.Ics.SprayCuring.Clients;
using Zalvotia.Ics.SprayCuring.Enums;

namespace Zalvotia.Ics.SprayCuring.Tests;

/// <summary>
/// Each modal as a browser uses it: GET the form, change some fields, post it all back, read the stored row.
/// </summary>
public class ModalTests(SprayCuringFactory host) : IClassFixture<SprayCuringFactory>
{
    private const string Node = "/SprayCuring/Clients/SprayCuringClientNode";

    /// <summary>
    /// Asserts the 204 No Content of a successful modal save and hands back the fields it posted.
    /// </summary>
    private async Task<Dictionary<string, string>> PostAsync(string url, Dictionary<string, string> fields)
    {
        Assert.Equal(HttpStatusCode.NoContent, (await host.PostAsync(url, fields)).StatusCode);
        return fields;
    }

    /// <summary>
    /// Client and NodeRow read through Db, which opens a new scope and DbContext per call, so they
    /// see what the request saved rather than a tracked copy.
    /// </summary>
    private SprayCuringClient Client(Guid id) => host.Db(db => db.SprayCuringClients.Find(id)!);

    private SprayCuringClientNode NodeRow(Guid id) => host.Db(db => db.SprayCuringClientNodes.Find(id)!);

    [Fact]
    public async Task Home_set_state_starts_on_stopped_and_sets_the_controller_of_the_form()
    {
        var node = host.AddNode();
        var other = host.AddNode();
        var url = $"/SprayCuring/Home/SetStateModal?clientId={node.ClientId}";
        var (_, form) = await host.OpenAsync(url);
        Assert.Equal("Line 1", form["ViewModel.ClientName"]);
        Assert.Equal("stopped", form["ViewModel.WorkState"]);

        // The controller id comes from the form's hidden ViewModel.ClientId, not from the query string.
        form["ViewModel.ClientId"] = other.ClientId.ToString();
        await PostAsync(url, new(form) { ["ViewModel.WorkState"] = "running" });
        Assert.Equal(SparyCuringClientState.running, Client(other.ClientId).State);
        // The controller named in the query string keeps its seeded stopped state.
        Assert.Equal(SparyCuringClientState.stopped, Client(node.ClientId).State);
    }

    [Fact]
    public async Task Home_set_work_state_shows_the_node_and_its_controller_and_starts_on_running()
    {
        var node = host.AddNode();
        var url = $"/SprayCuring/Home/SetWorkStateModal?id={node.Id}";
        var (html, form) = await host.OpenAsync(url);
        Assert.Equal(("Line 1", "Nozzle A", "N1", "running"),
            (form["ViewModel.ClientName"], form["ViewModel.Name"], form["ViewModel.Code"], form["ViewModel.WorkState"]));
        // The label text is the display name of WorkState, resolved through the data-annotation
        // localization that the web module registers.
        Assert.Contains(">Work state</label>", html);

        await PostAsync(url, form);
        Assert.Equal(SparyCuringNodeState.running, NodeRow(node.Id).WorkState);
    }

    [Fact]
    public async Task Client_set_state_starts_on_running_and_sets_the_state()
    {
        var node = host.AddNode();
        var url = $"/SprayCuring/Clients/SprayCuringClient/SetStateModal?clientId={node.ClientId}";
        var (_, form) = await host.OpenAsync(url);
        // The controller was seeded stopped, yet this form starts on running, so the field does
        // not show the stored state here.
        Assert.Equal("running", form["ViewModel.WorkState"]);

        await PostAsync(url, form);
        Assert.Equal(SparyCuringClientState.running, Client(node.ClientId).State);
    }

    [Fact]
    public async Task Node_set_work_state_sets_the_state()
    {
        var node = host.AddNode();
        var url = $"{Node}/SetWorkStateModal?clientId={node.ClientId}&id={node.Id}";
        var (_, form) = await host.OpenAsync(url);

        await PostAsync(url, form);
        Assert.Equal(SparyCuringNodeState.running, NodeRow(node.Id).WorkState);
    }

    [Fact]
    public async Task Set_work_time_stores_the_times_and_not_the_read_only_fields()
    {
        var node = host.AddNode();
        var url = $"{Node}/SetWorkTimeModal?clientId={node.ClientId}&id={node.Id}";
        var (_, form) = await host.OpenAsync(url);
        Assert.Equal(("3", "7"), (form["ViewModel.WorkTime"], form["ViewModel.WaitTime"]));

        // Name is read-only on this form: posting "Renamed" must leave the stored "Nozzle A",
        // while "4.5" binds to the double 4.5.
        await PostAsync(url, new(form) { ["ViewModel.WorkTime"] = "4.5", ["ViewModel.WaitTime"] = "9", ["ViewModel.Name"] = "Renamed" });
        var stored = NodeRow(node.Id);
        Assert.Equal((4.5, 9.0, "Nozzle A"), (stored.WorkTime, stored.WaitTime, stored.Name));
    }

    [Fact]
    public async Task Set_auto_time_state_shows_the_current_flag_and_stores_the_choice()
    {
        var node = host.AddNode();
        var url = $"{Node}/SetAutoTimeStateModal?clientId={node.ClientId}&id={node.Id}";
        var (_, form) = await host.OpenAsync(url);
        // AddNode does not set IsAutoTime, so the field shows false.
        Assert.Equal("false", form["ViewModel.IsAutoTime"]);

        await PostAsync(url, new(form) { ["ViewModel.IsAutoTime"] = "true" });
        Assert.True(NodeRow(node.Id).IsAutoTime);
    }

    [Fact]
    public async Task Set_rule_stores_rule_time_and_count()
    {
        var node = host.AddNode();
        var url = $"{Node}/SetRuleModal?clientId={node.ClientId}&id={node.Id}";
        var (_, form) = await host.OpenAsync(url);
        Assert.Equal("0", form["ViewModel.Rule"]);

        // The field carries the enum's number: posting "1" for Rule stores
        // SparyCuringNodeRule.time.
        await PostAsync(url, new(form) { ["ViewModel.Rule"] = "1", ["ViewModel.RuleTime"] = "2.5", ["ViewModel.RuleCount"] = "3" });
        var stored = NodeRow(node.Id);
        Assert.Equal((SparyCuringNodeRule.time, 2.5, 3), (stored.Rule, stored.RuleTime, stored.RuleCount));
    }

    [Fact]
    public async Task Setting_shows_the_client_name_and_stores_every_setting()
    {
        var node = host.AddNode();
        var url = $"{Node}/SettingModal?clientId={node.ClientId}&id={node.Id}";
        var (_, form) = await host.OpenAsync(url);
        Assert.Equal(("Line 1", "3"), (form["ViewModel.ClientName"], form["ViewModel.WorkTime"]));

        // Numbers post enum members: WorkState "1" is stored as running and Rule "2" as count.
        await PostAsync(url, new(form)
        {
            ["ViewModel.WorkState"] = "1", ["ViewModel.Rule"] = "2", ["ViewModel.RuleTime"] = "1.5", ["ViewModel.RuleCount"] = "4",
            ["ViewModel.IsAutoTime"] = "true", ["ViewModel.WorkTime"] = "6", ["ViewModel.WaitTime"] = "8",
        });
        var stored = NodeRow(node.Id);
        Assert.Equal((SparyCuringNodeState.running, SparyCuringNodeRule.count, 1.5, 4, true, 6.0, 8.0),
            (stored.WorkState, stored.Rule, stored.RuleTime, stored.RuleCount, stored.IsAutoTime, stored.WorkTime, stored.WaitTime));
    }

    [Fact]
    public async Task Auto_time_edit_shows_the_controller_and_stores_the_five_steps()
    {
        var node = host.AddNode();
        // Only WorkTime5 is seeded, at 5; the edit must keep it while the post changes WorkTime1,
        // WaitTime3 and WaitTime5.
        var autoTime = host.Db(db => db.Add(new SprayCuringClientAutoTime { Id = Guid.NewGuid(), ClientId = node.ClientId, WorkTime5 = 5 }).Entity);
        var url = $"/SprayCuring/Clients/SprayCuringClientAutoTime/EditModal?id={autoTime.Id}";
        var (_, form) = await host.OpenAsync(url);
        Assert.Equal(("Line 1", "5"), (form["ViewModel.ClientName"], form["ViewModel.WorkTime5"]));

        await PostAsync(url, new(form) { ["ViewModel.WorkTime1"] = "11", ["ViewModel.WaitTime3"] = "33", ["ViewModel.WaitTime5"] = "55" });
        var stored = host.Db(db => db.SprayCuringClientAutoTimes.Find(autoTime.Id)!);
        Assert.Equal((11.0, 33.0, 5.0, 55.0, node.ClientId), (stored.WorkTime1, stored.WaitTime3, stored.WorkTime5, stored.WaitTime5, stored.ClientId));
    }

    [Fact]
    public async Task An_unknown_id_is_an_error_and_not_a_silent_success()
    {
        var node = host.AddNode();
        // A GET naming a node id that is not stored answers 500 instead of an empty form.
        Assert.Equal(HttpStatusCode.InternalServerError, (await host.Browser.GetAsync($"{Node}/SettingModal?clientId={node.ClientId}&id={Guid.NewGuid()}")).StatusCode);

        var url = $"{Node}/SetWorkTimeModal?clientId={node.ClientId}&id={node.Id}";
        var (_, form) = await host.OpenAsync(url);
        // Posting an Id that names no stored node makes the save answer 500, not a 204 that
        // changes nothing.
        form["Id"] = Guid.NewGuid().ToString();
        Assert.Equal(HttpStatusCode.InternalServerError, (await host.PostAsync(url, form)).StatusCode);
    }
}
