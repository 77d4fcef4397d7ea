// Stands in for the product's web service (accounts, birth-record sync) and for the store's page of the app's package.
using System.Net;
using System.Text.Json;
using System.Text.Json.Nodes;

// Command line: --port N [--store-version V]. Accounts start from accounts.json beside the program.
string? Arg(string name) => Array.IndexOf(args, name) is var i and >= 0 && i + 1 < args.Length ? args[i + 1] : null;
var port = Arg("--port") ?? throw new ArgumentException("usage: AccountServer --port N [--store-version V]");
var storeVersion = Arg("--store-version");
var accounts = JsonSerializer.Deserialize<List<Account>>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "accounts.json")), new JsonSerializerOptions(JsonSerializerOptions.Web) { ReadCommentHandling = JsonCommentHandling.Skip })!
    .ToDictionary(a => a.Email, StringComparer.OrdinalIgnoreCase);

var builder = WebApplication.CreateBuilder();
builder.Logging.SetMinimumLevel(LogLevel.Warning);
builder.WebHost.UseUrls($"http://127.0.0.1:{port}");
var app = builder.Build();

// Every reply: { error, message, data }. One lock keeps the in-memory accounts consistent.
IResult Reply(object? data, string? error = null) => Results.Json(new { error = error != null, message = error ?? "", data });
IResult WithAccount(string email, Func<Account, IResult> found)
{
    lock (accounts)
        return accounts.TryGetValue(email, out var account) ? found(account) : Reply(null, "This email id does not exist.");
}

app.MapPost("/api/user/password", (Credentials c) => WithAccount(c.Email, a => Reply(a.Password == c.Password)));
app.MapGet("/api/user/exists", (string email) => { lock (accounts) return Reply(accounts.ContainsKey(email)); });
app.MapPost("/api/user/create", (SignUp s) =>
{
    lock (accounts)
    {
        if (accounts.ContainsKey(s.EmailId))
            return Reply(null, "Someone's already using that email.");
        accounts[s.EmailId] = new Account { Name = s.Name, Email = s.EmailId, Password = s.Password, Verified = false };
        return Reply(true);
    }
});
app.MapGet("/api/user", (string email) => WithAccount(email, a => Reply(new { a.Name, a.Email, a.Verified })));
app.MapPost("/api/user/forgotpassword", (Credentials c) => WithAccount(c.Email, a =>
{
    Console.WriteLine($"password recovery link sent to {a.Email}");
    return Reply(true);
}));
app.MapGet("/api/birth", (string email) => WithAccount(email, a => Reply(a.BirthRecords)));
// A profile with the same name, date and time of birth as a kept one replaces it.
app.MapPost("/api/birth/add", (string email, JsonObject record) => WithAccount(email, a =>
{
    string Key(JsonNode? r) => $"{r?["Name"]}|{r?["Dob"]}|{r?["BirthTime"]}";
    a.BirthRecords.RemoveAll(r => Key(r) == Key(record));
    a.BirthRecords.Add(record);
    return Reply(true);
}));
// The store's page of a package, showing the version given on the command line.
app.MapGet("/store/apps/details", (string id) => storeVersion == null ? Results.NotFound() : Results.Content(
    $"<!DOCTYPE html><html><head><title>{WebUtility.HtmlEncode(id)}</title></head><body><h1>{WebUtility.HtmlEncode(id)}</h1>" +
    $"<div><div>Current Version</div><span>{WebUtility.HtmlEncode(storeVersion)}</span></div></body></html>", "text/html"));

app.Start();
Console.WriteLine($"Listening on http://127.0.0.1:{port}");
app.WaitForShutdown();

record Credentials(string Email, string? Password);
record SignUp(string Name, string EmailId, string Password);

class Account
{
    public string Name { get; set; } = "";
    public string Email { get; set; } = "";
    public string Password { get; set; } = "";
    public bool Verified { get; set; }
    public List<JsonNode?> BirthRecords { get; set; } = new();
}
