/*
 * Opens the node create and edit modals of a seeded controller, posts the parsed form back with
 * some fields changed, and reads the stored node in a new scope. Create shows the controller's
 * name as text and makes a node under it. Edit lists stored components as select options and
 * stores the chosen one.
 */
using System.Net;
using Zalvotia.Ics.SprayCuring.Components;

namespace Zalvotia.Ics.SprayCuring.Tests;

public class NodeCreateEditTests(SprayCuringFactory host) : IClassFixture<SprayCuringFactory>
{
    private const string Node = "/SprayCuring/Clients/SprayCuringClientNode";

    [Fact]
    public async Task Create_makes_a_node_under_the_controller_and_the_empty_choice_leaves_no_component()
    {
        var clientId = host.AddNode().ClientId;
        host.Db(db => db.Add(new SprayCuringComponent { Id = Guid.NewGuid(), Name = "Pump" }));
        var url = $"{Node}/CreateModal?clientId={clientId}";
        var (html, form) = await host.OpenAsync(url);
        Assert.Contains("<p>Line 1</p>", html);
        // The component select's selected or first option has an empty value, and posting ""
        // leaves ComponentId null even though a component "Pump" exists.
        Assert.Equal("", form["ViewModel.ComponentId"]);

        var response = await host.PostAsync(url, new(form) { ["ViewModel.Name"] = "Nozzle B", ["ViewModel.Code"] = "N2", ["ViewModel.Order"] = "2", ["ViewModel.Remark"] = "new" });
        Assert.Equal(HttpStatusCode.NoContent, response.StatusCode);
        var created = host.Db(db => db.SprayCuringClientNodes.Single(node => node.Name == "Nozzle B"));
        // The new node belongs to the controller named in the URL, and Order "2" binds to the
        // number 2.
        Assert.Equal((clientId, "N2", 2, "new", (Guid?)null), (created.ClientId, created.Code, created.Order, created.Remark, created.ComponentId));
    }

    [Fact]
    public async Task Edit_shows_the_node_and_stores_the_chosen_component()
    {
        var node = host.AddNode();
        var component = host.Db(db => db.Add(new SprayCuringComponent { Id = Guid.NewGuid(), Name = "Pump" }).Entity);
        var url = $"{Node}/EditModal?clientId={node.ClientId}&id={node.Id}";
        var (html, form) = await host.OpenAsync(url);
        Assert.Equal("Nozzle A", form["ViewModel.Name"]);
        Assert.Contains(">Pump</option>", html);

        var response = await host.PostAsync(url, new(form) { ["ViewModel.Name"] = "Nozzle C", ["ViewModel.ComponentId"] = component.Id.ToString() });
        Assert.Equal(HttpStatusCode.NoContent, response.StatusCode);
        var stored = host.Db(db => db.SprayCuringClientNodes.Find(node.Id)!);
        // Code "N1" was not changed in the post and must stay as seeded.
        Assert.Equal(("Nozzle C", "N1", component.Id), (stored.Name, stored.Code, stored.ComponentId));
    }
}
