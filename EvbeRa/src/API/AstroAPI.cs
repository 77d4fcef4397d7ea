using EvbeRa.Classes;
using EvbeRa.Models.AstroAPIModel;
using EvbeRa.Models.UserDataModel;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace EvbeRa.API
{
    /// <summary>
    /// Client of the product's web service at Globals.ServiceUrl. Every reply is a JSON object
    /// { "error": bool, "message": text, "data": value }; reads are GETs, writes POST a JSON body.
    /// </summary>
    public static class AstroAPI
    {
        static readonly HttpClient Client = new HttpClient();

        static async Task<JObject> Call(string path, object body = null)
        {
            var url = Globals.ServiceUrl + "/api/" + path;
            var response = body == null
                ? await Client.GetAsync(url)
                : await Client.PostAsync(url, new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json"));
            return JObject.Parse(await response.Content.ReadAsStringAsync());
        }

        static string Email(string email) => "?email=" + Uri.EscapeDataString(email);

        /// <summary>
        /// "error" is true when the email has no account; otherwise "data" tells whether the
        /// password matched.
        /// </summary>
        public static async Task<dynamic> IsPasswordValid(string email, string password)
            => await Call("user/password", new { email, password });

        public static async Task<bool> IsUserExist(string email)
            => (bool)(await Call("user/exists" + Email(email)))["data"];

        public static async Task<bool> CreateUser(UserLoginInfo userLoginInfo)
            => !(bool)(await Call("user/create", userLoginInfo))["error"];

        public static async Task<UserLoginModel> GetUser(string email)
            => (await Call("user" + Email(email))).ToObject<UserLoginModel>();

        public static async Task<bool> ForgotPassword(string email)
            => !(bool)(await Call("user/forgotpassword", new { email }))["error"];

        /// <summary>
        /// The birth profiles kept for the account.
        /// </summary>
        public static async Task<List<UserData>> GetBirthRecords(string email)
            => (await Call("birth" + Email(email)))["data"].ToObject<List<UserData>>();

        public static async Task<bool> AddBirthRecord(string email, UserData userData)
            => !(bool)(await Call("birth/add" + Email(email), userData))["error"];
    }
}
