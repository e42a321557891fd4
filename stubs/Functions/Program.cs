// Stand-in for the app's Azure Functions backend, which cannot be had here: every route that AirsoftManager calls,
// with the same bodies, doing the real work. Usage: Functions <port> <data.json>. It listens on 127.0.0.1; its state
// is loaded from the data file when that file exists and written back after each change. Routes are case-insensitive
// and the `code` query value is ignored. Rows keep ids; names are joined at query time. A password (as the app sends it)
// is stored only as a salted PBKDF2 hash, checked here at login, and no answer holds it; a data file with unsalted
// ones is still read, each hashed at start.
using System.Globalization;
using System.Security.Cryptography;
using System.Text.Json;

var json = new JsonSerializerOptions { PropertyNameCaseInsensitive = true, WriteIndented = true };
string file = args[1];
State state = File.Exists(file) ? JsonSerializer.Deserialize<State>(File.ReadAllText(file), json) : new State();
object gate = new object();
const int Iterations = 600000;
foreach (User user in state.Users.Where(u => u.Password?.Contains(':') == false))
{
    user.Password = Hash(user.Password);
}

var builder = WebApplication.CreateSlimBuilder();
builder.Logging.ClearProviders();
var app = builder.Build();
var api = app.MapGroup("/api");

IResult Read(Func<object> query)
{
    lock (gate)
    {
        return query() is object found ? Results.Json(found, json) : Results.NotFound();
    }
}

IResult Change(Func<object> change)
{
    lock (gate)
    {
        object answer = change();
        File.WriteAllText(file + ".new", JsonSerializer.Serialize(state, json));
        File.Move(file + ".new", file, true);
        return Results.Json(answer, json);
    }
}

IEnumerable<object> Members(Func<UserTeam, bool> which) =>
    from member in state.UserTeams.Where(which)
    join user in state.Users on member.UserID equals user.UserID
    join team in state.Teams on member.TeamID equals team.TeamID
    select new { user.UserID, team.TeamID, user.Username, team.TeamName, team.TeamColor };

IEnumerable<object> TeamsOfGames(Func<Game, bool> which) =>
    from game in state.Games.Where(which)
    join link in state.GameTeams on game.GameID equals link.GameID
    join team in state.Teams on link.TeamID equals team.TeamID
    select new { team.TeamID, game.GameID, game.GameLeaderID, team.TeamName, team.TeamColor, game.Date, isActive = game.IsActive };

// newest first; of two stored at the same moment, the one stored last
IEnumerable<Location> Latest(Guid userId) => state.Locations.Where(l => l.UserID == userId).OrderBy(l => l.TimeStamp).Reverse();

static double Seconds(string value) =>
    double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out double seconds) ? seconds
    : TimeSpan.TryParse(value, CultureInfo.InvariantCulture, out TimeSpan time) ? time.TotalSeconds : 0;

static object Public(User user) => user == null ? null : new { user.UserID, user.Username, user.KmWalked, user.SecondsAtFlag };

api.MapGet("user/{username}", (string username) => Read(() => Public(state.Users.FirstOrDefault(u => u.Username == username))));
api.MapPost("user/login", (User login) => Read(() => Public(state.Users.FirstOrDefault(u => u.Username == login.Username && Verify(u.Password, login.Password)))));
api.MapGet("users/leaderboard/km", () => Read(() => state.Users.OrderByDescending(u => u.KmWalked).Select(Public).ToList()));
api.MapGet("users/leaderboard/flag", () => Read(() => state.Users.OrderByDescending(u => Seconds(u.SecondsAtFlag)).Select(Public).ToList()));
api.MapGet("Games", () => Read(() => TeamsOfGames(g => g.IsActive && g.Date.Date == DateTime.Today).ToList()));
api.MapGet("TeamsInGame/{gameId:guid}", (Guid gameId) => Read(() => TeamsOfGames(g => g.GameID == gameId).ToList()));
api.MapGet("teams/users/{teamId:guid}", (Guid teamId) => Read(() => Members(m => m.TeamID == teamId).ToList()));
api.MapGet("UsersInTeams/{ids}", (string ids) => Read(() => Members(m => ids.Split(',').Contains(m.TeamID.ToString())).ToList()));
api.MapGet("Team/{userId:guid}", (Guid userId) => Read(() => Members(m => m.UserID == userId).ToList()));
api.MapGet("Location/{userId:guid}", (Guid userId) => Read(() => Latest(userId).FirstOrDefault()));
api.MapGet("Locations/{userId:guid}", (Guid userId) => Read(() => Latest(userId).Take(2).ToList()));

api.MapPost("User", (User user) => Change(() =>
{
    if (state.Users.Any(u => u.Username == user.Username))
    {
        return "Username exists";
    }
    user.Password = Hash(user.Password);
    state.Users.Add(user);
    return Public(user);
}));
api.MapPut("user/username", (User change) => Change(() =>
{
    if (state.Users.Any(u => u.Username == change.Username && u.UserID != change.UserID))
    {
        return "Username exists";
    }
    User user = state.Users.First(u => u.UserID == change.UserID);
    user.Username = change.Username;
    return Public(user);
}));
api.MapPut("user/password", (User change) => Change(() =>
{
    User user = state.Users.First(u => u.UserID == change.UserID);
    user.Password = Hash(change.Password);
    return Public(user);
}));
api.MapPut("location/km/{userId:guid}", (Guid userId, User change) => Change(() =>
{
    User user = state.Users.First(u => u.UserID == userId);
    user.KmWalked = change.KmWalked;
    return Public(user);
}));
api.MapPost("Team", (Team team) => Change(() => Add(state.Teams, team)));
api.MapPost("Game", (Game game) => Change(() => Add(state.Games, game)));
api.MapPost("Game/Team", (GameTeam link) => Change(() => Add(state.GameTeams, link)));
api.MapPost("team/user", (UserTeam member) => Change(() => Add(state.UserTeams, member)));
api.MapPost("Location", (Location location) => Change(() =>
{
    location.TimeStamp = DateTime.Now;
    return Add(state.Locations, location);
}));

app.Run($"http://127.0.0.1:{args[0]}");

// salt:hash, both base64: PBKDF2-HMAC-SHA256 with a random 16-byte salt
static string Hash(string password)
{
    byte[] salt = RandomNumberGenerator.GetBytes(16);
    return Convert.ToBase64String(salt) + ":" + Convert.ToBase64String(Rfc2898DeriveBytes.Pbkdf2(password ?? "", salt, Iterations, HashAlgorithmName.SHA256, 32));
}

static bool Verify(string stored, string password)
{
    string[] parts = stored.Split(':');
    byte[] hash = Rfc2898DeriveBytes.Pbkdf2(password ?? "", Convert.FromBase64String(parts[0]), Iterations, HashAlgorithmName.SHA256, 32);
    return CryptographicOperations.FixedTimeEquals(hash, Convert.FromBase64String(parts[1]));
}

static T Add<T>(List<T> rows, T row)
{
    rows.Add(row);
    return row;
}

class State
{
    public List<User> Users { get; set; } = new List<User>();
    public List<Team> Teams { get; set; } = new List<Team>();
    public List<Game> Games { get; set; } = new List<Game>();
    public List<GameTeam> GameTeams { get; set; } = new List<GameTeam>();
    public List<UserTeam> UserTeams { get; set; } = new List<UserTeam>();
    public List<Location> Locations { get; set; } = new List<Location>();
}

class User
{
    public Guid UserID { get; set; }
    public string Username { get; set; }
    public string Password { get; set; }
    public double KmWalked { get; set; }
    public string SecondsAtFlag { get; set; }
}

class Team
{
    public Guid TeamID { get; set; }
    public string TeamName { get; set; }
    public string TeamColor { get; set; }
}

class Game
{
    public Guid GameID { get; set; }
    public DateTime Date { get; set; }
    public bool IsActive { get; set; }
    public Guid GameLeaderID { get; set; }
}

class GameTeam
{
    public Guid ID { get; set; }
    public Guid TeamID { get; set; }
    public Guid GameID { get; set; }
}

class UserTeam
{
    public Guid ID { get; set; }
    public Guid UserID { get; set; }
    public Guid TeamID { get; set; }
}

class Location
{
    public Guid LocationID { get; set; }
    public Guid UserID { get; set; }
    public double Latitude { get; set; }
    public double Longitude { get; set; }
    public DateTime TimeStamp { get; set; }
}
