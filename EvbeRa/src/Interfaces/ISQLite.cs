/*
 * Declares a platform-neutral data and UI contract: it provides a SQLiteConnection and reads or
 * writes countries, cities, directions, users, app-start state, settings and login info, plus
 * toast and close-app calls.
 */
using EvbeRa.Models;
using UserDataModel = EvbeRa.Models.UserDataModel;
using SQLite;
using System.Collections.Generic;

namespace EvbeRa.Interfaces
{
	public interface ISQLite
	{
		SQLiteConnection GetConnectionWithCreateDatabase();
		int GetVersion();
		List<CountryList> GetCountryList();
		string GetCountryName(int id);
		void TostMessage(string message);
		void CloseAppWithToast();
		/// <summary>
		/// Overload of the parameterless GetCountryList; how the string argument narrows the list
		/// is left to the implementing class.
		/// </summary>
		List<CountryList> GetCountryList(string str);
		List<Citylist> GetCityList(int id);
		List<GetDirection> FindDirection(string str);
		GetDirection GetCityByName(string str);
		GetDirection GetDirectionById(int Id);
		int DeleteUser(int id);
		List<UserDataModel.UserData> GetUser();
		bool InsertUser(UserDataModel.UserData userData);
		bool UpdateUser(UserDataModel.UserData userData);
		int Update(AppStart appStart);
		AppStart Get();
		int UpdateLang(SettingsModel settings);
		SettingsModel GetLang();
		int UpdateKundali(SettingsModel settings);
		int InsertUserLoginInfo();
		int UpdateUserLoginInfo();
		LoginModel GetUserLoginInfo();

	}
}
