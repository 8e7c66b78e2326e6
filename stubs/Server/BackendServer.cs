// Stand-in of the app's REST backend: a replacement server that keeps users, likes, drinks and
// subscriptions in memory and answers the app's requests with the JSON keys it reads.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Unicode;
using System.Threading.Tasks;

using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;

namespace BackendReplacement
{
    /// <summary>
    /// Settings of the replacement backend.
    /// </summary>
    public class BackendSettings
    {
        /// <summary>
        /// Version returned by /api/v1/server/version; the app compares it to its own.
        /// </summary>
        public string Version { get; set; } = "1.2.15";

        /// <summary>
        /// Minutes a user waits after a drink before the next one.
        /// </summary>
        public int DrinkWaitMinutes { get; set; } = 24 * 60;
    }

    /// <summary>
    /// Starts the replacement backend in-process on a loopback URL.
    /// </summary>
    public static class BackendServer
    {
        /// <summary>
        /// Builds, maps and starts the server; stop it with StopAsync / DisposeAsync.
        /// </summary>
        public static WebApplication Start(string url, BackendSettings settings = null)
        {
            var builder = WebApplication.CreateSlimBuilder(new WebApplicationOptions { ContentRootPath = AppContext.BaseDirectory });
            builder.WebHost.UseUrls(url);
            builder.Logging.ClearProviders();
            builder.Logging.AddSimpleConsole();
            builder.Logging.SetMinimumLevel(LogLevel.Warning);

            var app = builder.Build();
            var state = new BackendState(settings ?? new BackendSettings(), Path.Combine(AppContext.BaseDirectory, "places.json"));

            app.Use(async (context, next) =>
            {
                await next();
                Console.WriteLine($"{context.Request.Method} {context.Request.Path} -> {context.Response.StatusCode}");
            });
            state.Map(app);

            app.StartAsync().GetAwaiter().GetResult();
            return app;
        }
    }

    /// <summary>
    /// In-memory state and the rules of every request. All state is read and changed under one lock.
    /// </summary>
    internal class BackendState
    {
        #region Data

        private class User
        {
            public int Id;
            public string Email, Password, FirstName, LastName, InviteCode;
            public int Age;
            public DateTime CreatedAt;
            public DateTime SubscriptionEnd = DateTime.MinValue;
            public DateTime NextDrinkAt = DateTime.MinValue;
            public bool PromoUsed;
        }

        private class PicRecord
        {
            public int Id { get; set; }
            public string Url { get; set; }
        }

        private class PlaceRecord
        {
            public int Id { get; set; }
            public string Address { get; set; }
            public string Title { get; set; }
            public string Description { get; set; }
            public string WorkingHours { get; set; }
            public string Drinks { get; set; }
            public string Website { get; set; }
            public string Phone { get; set; }
            public string City { get; set; }
            public bool Approved { get; set; }
            public decimal Lat { get; set; }
            public decimal Lng { get; set; }
            public List<PicRecord> Pics { get; set; } = new List<PicRecord>();
            public int Servings;
            public readonly HashSet<int> LikedBy = new HashSet<int>();
        }

        private class PlacesFile
        {
            public List<PlaceRecord> Places { get; set; }
        }

        private class RegisterBody
        {
            public string Email { get; set; }
            public string Password { get; set; }
            public string FirstName { get; set; }
            public string LastName { get; set; }
            public int Age { get; set; }
        }

        private class LoginBody
        {
            public string Login { get; set; }
            public string Password { get; set; }
        }

        private class EmailBody
        {
            public string Email { get; set; }
        }

        private class CodeBody
        {
            public string Code { get; set; }
        }

        private class PurchaseBody
        {
            public string Signature { get; set; }
            public string PurchaseData { get; set; }
        }

        /// <summary>
        /// The app's products and their length in months.
        /// </summary>
        private static readonly Dictionary<string, int> Products = new Dictionary<string, int>
        {
            { "sub_1_month", 1 }, { "sub_6_months", 6 }, { "sub_12_months", 12 }
        };

        private const int DaysPerMonth = 30;
        private const string CodeAlphabet = "ABCDEFGHJKLMNPQRSTUVWXYZ23456789";

        private static readonly JsonSerializerOptions JsonIn = new JsonSerializerOptions { PropertyNameCaseInsensitive = true };
        private static readonly JsonSerializerOptions JsonOut = new JsonSerializerOptions
        {
            PropertyNamingPolicy = null,
            Encoder = JavaScriptEncoder.Create(UnicodeRanges.BasicLatin, UnicodeRanges.Latin1Supplement, UnicodeRanges.Cyrillic, UnicodeRanges.GeneralPunctuation)
        };

        private readonly object _gate = new object();
        private readonly BackendSettings _settings;
        private readonly List<User> _users = new List<User>();
        private readonly Dictionary<string, User> _tokens = new Dictionary<string, User>();
        private readonly HashSet<string> _orders = new HashSet<string>();
        private readonly List<PlaceRecord> _places;

        #endregion Data

        public BackendState(BackendSettings settings, string placesPath)
        {
            _settings = settings;
            _places = JsonSerializer.Deserialize<PlacesFile>(File.ReadAllText(placesPath), JsonIn).Places;
        }

        #region Routes

        public void Map(WebApplication app)
        {
            app.MapGet("/", () => Results.Ok());

            app.MapPost("/api/v1/users", async (HttpRequest r) => Register(await ReadJson<RegisterBody>(r)));
            app.MapPost("/api/v1/auth/login", async (HttpRequest r) => Login(await ReadJson<LoginBody>(r)));
            app.MapPost("/api/v1/users/forgotPassword", async (HttpRequest r) => ForgotPassword((await ReadJson<EmailBody>(r))?.Email));

            app.MapGet("/api/v1/users/current", (HttpRequest r) => Signed(r, u => Data(new
            {
                id = u.Id, email = u.Email, firstName = u.FirstName, lastName = u.LastName, Age = u.Age, avatar = (object)null
            })));
            app.MapGet("/api/v1/places", (HttpRequest r) => Signed(r, u => Data(_places.Select(p => Place(p, u)).ToList())));
            app.MapPost("/api/v1/places/{id}/like", (HttpRequest r, string id) => Signed(r, u => Like(u, id, true)));
            app.MapDelete("/api/v1/places/{id}/like", (HttpRequest r, string id) => Signed(r, u => Like(u, id, false)));
            app.MapPost("/api/v1/places/{id}/activate", (HttpRequest r, string id) => Signed(r, u => Activate(u, id)));
            app.MapGet("/api/v1/users/current/promo_code", (HttpRequest r) => Signed(r, u => Data(new
            {
                id = u.Id, type = "invite", code = u.InviteCode, userId = u.Id
            })));
            app.MapPost("/api/v1/promo_codes/activation", async (HttpRequest r) =>
            {
                var body = await ReadJson<CodeBody>(r);
                return Signed(r, u => ActivatePromo(u, body?.Code));
            });
            app.MapGet("/api/v1/server/version", (HttpRequest r) => Signed(r, u => Data(new { version = _settings.Version })));
            app.MapGet("/api/v1/users/current/time_left", (HttpRequest r) => Signed(r, u => Data(new { timeLeft = MinutesUntil(u.NextDrinkAt) })));
            app.MapPost("/api/v1/purchases", async (HttpRequest r) =>
            {
                var body = await ReadJson<PurchaseBody>(r);
                return Signed(r, u => Purchase(u, body));
            });
            app.MapGet("/api/v1/users/current/subscription_info", (HttpRequest r) => Signed(r, u =>
            {
                var left = MinutesUntil(u.SubscriptionEnd);
                return Data(new { active = left > 0, timeLeft = left });
            }));
        }

        #endregion Routes

        #region Rules

        private IResult Register(RegisterBody body)
        {
            if (body == null)
                return Fail(400, "email", "Некорректный запрос.");

            var errors = NewErrors();
            var email = body.Email?.Trim() ?? "";
            lock (_gate)
            {
                if (!email.Contains('@'))
                    errors["email"].Add("Некорректный e-mail.");
                else if (FindUser(email) != null)
                    errors["email"].Add("Пользователь с таким e-mail уже зарегистрирован.");
                if ((body.Password ?? "").Length < 6)
                    errors["password"].Add("Пароль должен содержать не менее 6 символов.");
                if (errors.Values.Any(x => x.Count > 0))
                    return Fail(400, errors);

                var user = new User
                {
                    Id = _users.Count + 1, Email = email, Password = body.Password, FirstName = body.FirstName ?? "",
                    LastName = body.LastName ?? "", Age = body.Age, CreatedAt = DateTime.UtcNow, InviteCode = NewInviteCode()
                };
                _users.Add(user);
                return Data(PublicUser(user));
            }
        }

        private IResult Login(LoginBody body)
        {
            lock (_gate)
            {
                var user = FindUser(body?.Login?.Trim());
                if (user == null)
                    return Fail(401, "email", "Пользователь с таким e-mail не найден.");
                if (user.Password != body.Password)
                    return Fail(401, "password", "Неверный пароль.");

                var token = Convert.ToHexString(RandomNumberGenerator.GetBytes(24)).ToLowerInvariant();
                _tokens[token] = user;
                return Data(new { token, user = PublicUser(user) });
            }
        }

        private IResult ForgotPassword(string email)
        {
            if (String.IsNullOrWhiteSpace(email))
                return Fail(400, "email", "Некорректный e-mail.");

            lock (_gate)
            {
                var user = FindUser(email.Trim());
                if (user == null)
                    return Fail(404, "email", "Пользователь с таким e-mail не найден.");
                Console.WriteLine("reset mail to " + user.Email);
                return Data(true);
            }
        }

        private IResult Like(User user, string id, bool like)
        {
            var place = FindPlace(id);
            if (place == null)
                return Fail(404, "email", "Заведение не найдено.");
            if (like)
                place.LikedBy.Add(user.Id);
            else
                place.LikedBy.Remove(user.Id);
            return Data(Place(place, user));
        }

        private IResult Activate(User user, string id)
        {
            var place = FindPlace(id);
            if (place == null)
                return Fail(404, "email", "Заведение не найдено.");
            if (MinutesUntil(user.SubscriptionEnd) <= 0)
                return Fail(403, "email", "Нет активной подписки.");
            if (MinutesUntil(user.NextDrinkAt) > 0)
                return Fail(429, "email", "Следующий напиток будет доступен позже.");

            place.Servings++;
            user.NextDrinkAt = DateTime.UtcNow.AddMinutes(_settings.DrinkWaitMinutes);
            return Data(true);
        }

        private IResult ActivatePromo(User user, string code)
        {
            code = code?.Trim();
            var owner = String.IsNullOrEmpty(code) ? null : _users.FirstOrDefault(x => String.Equals(x.InviteCode, code, StringComparison.OrdinalIgnoreCase));
            string message;
            if (owner == null)
                message = "Промокод не найден, подписка не изменилась.";
            else if (owner == user)
                message = "Нельзя активировать собственный промокод, подписка не изменилась.";
            else if (user.PromoUsed)
                message = "Промокод уже был активирован ранее, подписка не изменилась.";
            else
            {
                user.PromoUsed = true;
                Extend(user, 1);
                message = "Промокод активирован: к подписке добавлен 1 месяц.";
            }
            return Data(new { message });
        }

        private IResult Purchase(User user, PurchaseBody body)
        {
            string productId = null, orderId = null;
            try
            {
                using (var doc = JsonDocument.Parse(body?.PurchaseData ?? ""))
                {
                    productId = doc.RootElement.GetProperty("productId").GetString();
                    orderId = doc.RootElement.GetProperty("orderId").GetString();
                }
            }
            catch (Exception e) when (e is JsonException || e is KeyNotFoundException || e is InvalidOperationException)
            {
            }

            if (productId == null || !Products.TryGetValue(productId, out var months) || String.IsNullOrEmpty(orderId))
                return Fail(400, "email", "Покупка не распознана.");
            if (!_orders.Add(orderId))
                return Fail(409, "email", "Эта покупка уже учтена.");

            Extend(user, months);
            return Data(true);
        }

        private void Extend(User user, int months)
        {
            var now = DateTime.UtcNow;
            user.SubscriptionEnd = (user.SubscriptionEnd > now ? user.SubscriptionEnd : now).AddDays(DaysPerMonth * months);
        }

        #endregion Rules

        #region Helpers

        /// <summary>
        /// Runs the action for the user of the "Authorization: JWT &lt;token&gt;" header, or gives 401.
        /// </summary>
        private IResult Signed(HttpRequest request, Func<User, IResult> action)
        {
            var token = request.Headers.Authorization.ToString().Trim();
            if (token.StartsWith("JWT ", StringComparison.OrdinalIgnoreCase))
                token = token.Substring(4).Trim();

            lock (_gate)
            {
                if (token.Length == 0 || !_tokens.TryGetValue(token, out var user))
                    return Fail(401, "email", "Требуется авторизация.");
                return action(user);
            }
        }

        private User FindUser(string email)
        {
            return String.IsNullOrEmpty(email) ? null : _users.FirstOrDefault(x => String.Equals(x.Email, email, StringComparison.OrdinalIgnoreCase));
        }

        private PlaceRecord FindPlace(string id)
        {
            return Int32.TryParse(id, out var n) ? _places.FirstOrDefault(x => x.Id == n) : null;
        }

        private string NewInviteCode()
        {
            string code;
            do
            {
                code = new string(Enumerable.Range(0, 6).Select(_ => CodeAlphabet[RandomNumberGenerator.GetInt32(CodeAlphabet.Length)]).ToArray());
            }
            while (_users.Any(x => x.InviteCode == code));
            return code;
        }

        /// <summary>
        /// Whole minutes from now until the given moment, rounded up; 0 when it has passed.
        /// </summary>
        private static int MinutesUntil(DateTime end)
        {
            var minutes = Math.Ceiling((end - DateTime.UtcNow).TotalMinutes);
            return minutes > 0 ? (int)minutes : 0;
        }

        private static object PublicUser(User u)
        {
            return new { id = u.Id, email = u.Email, firstName = u.FirstName, lastName = u.LastName, age = u.Age, createdAt = u.CreatedAt };
        }

        /// <summary>
        /// A place as the app reads it. Adding 0.0m keeps a fractional part in the coordinates,
        /// since the app casts the boxed JSON value to double.
        /// </summary>
        private static object Place(PlaceRecord p, User u)
        {
            return new
            {
                id = p.Id, address = p.Address, title = p.Title, description = p.Description, workingHours = p.WorkingHours,
                drinks = p.Drinks, website = p.Website, phone = p.Phone, city = p.City, approved = p.Approved,
                lat = p.Lat + 0.0m, lng = p.Lng + 0.0m, pics = p.Pics.Select(x => new { id = x.Id, url = x.Url }).ToList(),
                likes = p.LikedBy.Count, voted = p.LikedBy.Contains(u.Id), servings = p.Servings
            };
        }

        private static async Task<T> ReadJson<T>(HttpRequest request) where T : class
        {
            try
            {
                return await JsonSerializer.DeserializeAsync<T>(request.Body, JsonIn);
            }
            catch (JsonException)
            {
                return null;
            }
        }

        private static IResult Data(object data)
        {
            return Results.Json(new { data }, JsonOut);
        }

        private static Dictionary<string, List<string>> NewErrors()
        {
            return new Dictionary<string, List<string>> { { "email", new List<string>() }, { "password", new List<string>() }, { "lastName", new List<string>() } };
        }

        private static IResult Fail(int status, Dictionary<string, List<string>> errors)
        {
            return Results.Json(new { code = status, errors }, JsonOut, statusCode: status);
        }

        /// <summary>
        /// Error body with one message; messages not tied to a form field go under "email".
        /// </summary>
        private static IResult Fail(int status, string field, string message)
        {
            var errors = NewErrors();
            errors[field].Add(message);
            return Fail(status, errors);
        }

        #endregion Helpers
    }
}
