-- EvbeRa.db3 (Globals.DbName): the app database as shipped, at version 0: it has no Version table,
-- which Globals.UpgradeDB adds with the tables of the app's own models. The tables are those that
-- ISQLite_Android's SQL names. Coordinates are degrees.minutes text ("28.36" is 28 degrees 36
-- minutes) with N/S and E/W; time zones are the standard time in hours east of Greenwich.
-- Remade with: python3 EvbeRa.Droid/src/Assets/make_databases.py

CREATE TABLE astrocountry (id INTEGER PRIMARY KEY, name TEXT NOT NULL, gmtDiff TEXT NOT NULL);
CREATE TABLE astrocity (id INTEGER PRIMARY KEY, name TEXT NOT NULL, countryID INTEGER NOT NULL REFERENCES astrocountry (id),
    latitude TEXT NOT NULL, latDir TEXT NOT NULL, longitude TEXT NOT NULL, longDir TEXT NOT NULL, gmtdiff TEXT NOT NULL);
CREATE TABLE UserEnteries (Id INTEGER PRIMARY KEY AUTOINCREMENT, Name TEXT, Dob TEXT, BirthTime TEXT, Gender INTEGER,
    City TEXT, Country TEXT, Longitude TEXT, LongDir TEXT, Latitude TEXT, LatDir TEXT, Timezone TEXT, Active INTEGER);
CREATE TABLE appStart (appStartCount INTEGER NOT NULL);
CREATE TABLE settings (selectedLanguageCode TEXT NOT NULL DEFAULT 'English', kundaliStyle TEXT NOT NULL DEFAULT 'NorthIndian');
CREATE TABLE UserLoginDetails (Name TEXT, EmailId TEXT, Active INTEGER);

-- One row each: no launch counted yet; English and the North Indian chart. No account is signed in.
INSERT INTO appStart (appStartCount) VALUES (0);
INSERT INTO settings DEFAULT VALUES;


INSERT INTO astrocountry (id, name, gmtDiff) VALUES
(1, 'India', '5.5'),
(2, 'Nepal', '5.75'),
(3, 'Sri Lanka', '5.5'),
(4, 'Bangladesh', '6'),
(5, 'Pakistan', '5'),
(6, 'United Arab Emirates', '4'),
(7, 'Singapore', '8'),
(8, 'United Kingdom', '0'),
(9, 'United States', '-5'),
(10, 'Canada', '-5'),
(11, 'Australia', '10');


INSERT INTO astrocity (id, name, countryID, latitude, latDir, longitude, longDir, gmtdiff) VALUES
(1, 'New Delhi', 1, '28.36', 'N', '77.12', 'E', '5.5'),
(2, 'Mumbai', 1, '19.04', 'N', '72.53', 'E', '5.5'),
(3, 'Kolkata', 1, '22.34', 'N', '88.22', 'E', '5.5'),
(4, 'Chennai', 1, '13.05', 'N', '80.16', 'E', '5.5'),
(5, 'Bengaluru', 1, '12.58', 'N', '77.35', 'E', '5.5'),
(6, 'Hyderabad', 1, '17.23', 'N', '78.29', 'E', '5.5'),
(7, 'Ahmedabad', 1, '23.02', 'N', '72.35', 'E', '5.5'),
(8, 'Pune', 1, '18.31', 'N', '73.51', 'E', '5.5'),
(9, 'Jaipur', 1, '26.55', 'N', '75.49', 'E', '5.5'),
(10, 'Lucknow', 1, '26.51', 'N', '80.57', 'E', '5.5'),
(11, 'Kanpur', 1, '26.28', 'N', '80.21', 'E', '5.5'),
(12, 'Varanasi', 1, '25.19', 'N', '83.00', 'E', '5.5'),
(13, 'Agra', 1, '27.11', 'N', '78.01', 'E', '5.5'),
(14, 'Chandigarh', 1, '30.44', 'N', '76.47', 'E', '5.5'),
(15, 'Amritsar', 1, '31.38', 'N', '74.52', 'E', '5.5'),
(16, 'Dehradun', 1, '30.19', 'N', '78.02', 'E', '5.5'),
(17, 'Haridwar', 1, '29.57', 'N', '78.10', 'E', '5.5'),
(18, 'Bhopal', 1, '23.15', 'N', '77.25', 'E', '5.5'),
(19, 'Indore', 1, '22.43', 'N', '75.51', 'E', '5.5'),
(20, 'Ujjain', 1, '23.11', 'N', '75.46', 'E', '5.5'),
(21, 'Nagpur', 1, '21.09', 'N', '79.05', 'E', '5.5'),
(22, 'Surat', 1, '21.10', 'N', '72.50', 'E', '5.5'),
(23, 'Patna', 1, '25.36', 'N', '85.08', 'E', '5.5'),
(24, 'Bhubaneswar', 1, '20.16', 'N', '85.50', 'E', '5.5'),
(25, 'Guwahati', 1, '26.11', 'N', '91.44', 'E', '5.5'),
(26, 'Kochi', 1, '9.58', 'N', '76.16', 'E', '5.5'),
(27, 'Thiruvananthapuram', 1, '8.29', 'N', '76.57', 'E', '5.5'),
(28, 'Kathmandu', 2, '27.42', 'N', '85.19', 'E', '5.75'),
(29, 'Pokhara', 2, '28.13', 'N', '83.59', 'E', '5.75'),
(30, 'Biratnagar', 2, '26.27', 'N', '87.17', 'E', '5.75'),
(31, 'Colombo', 3, '6.56', 'N', '79.51', 'E', '5.5'),
(32, 'Kandy', 3, '7.17', 'N', '80.38', 'E', '5.5'),
(33, 'Dhaka', 4, '23.43', 'N', '90.24', 'E', '6'),
(34, 'Chittagong', 4, '22.20', 'N', '91.50', 'E', '6'),
(35, 'Karachi', 5, '24.52', 'N', '67.01', 'E', '5'),
(36, 'Lahore', 5, '31.33', 'N', '74.21', 'E', '5'),
(37, 'Islamabad', 5, '33.41', 'N', '73.03', 'E', '5'),
(38, 'Dubai', 6, '25.16', 'N', '55.18', 'E', '4'),
(39, 'Abu Dhabi', 6, '24.28', 'N', '54.22', 'E', '4'),
(40, 'Sharjah', 6, '25.21', 'N', '55.23', 'E', '4'),
(41, 'Singapore', 7, '1.17', 'N', '103.50', 'E', '8'),
(42, 'London', 8, '51.30', 'N', '0.07', 'W', '0'),
(43, 'Birmingham', 8, '52.29', 'N', '1.54', 'W', '0'),
(44, 'Manchester', 8, '53.29', 'N', '2.14', 'W', '0'),
(45, 'Leicester', 8, '52.38', 'N', '1.08', 'W', '0'),
(46, 'Edinburgh', 8, '55.57', 'N', '3.11', 'W', '0'),
(47, 'New York', 9, '40.43', 'N', '74.00', 'W', '-5'),
(48, 'Washington', 9, '38.54', 'N', '77.01', 'W', '-5'),
(49, 'Chicago', 9, '41.53', 'N', '87.38', 'W', '-6'),
(50, 'Houston', 9, '29.46', 'N', '95.23', 'W', '-6'),
(51, 'Denver', 9, '39.44', 'N', '104.59', 'W', '-7'),
(52, 'Phoenix', 9, '33.27', 'N', '112.04', 'W', '-7'),
(53, 'Los Angeles', 9, '34.03', 'N', '118.15', 'W', '-8'),
(54, 'San Francisco', 9, '37.47', 'N', '122.25', 'W', '-8'),
(55, 'Seattle', 9, '47.37', 'N', '122.20', 'W', '-8'),
(56, 'Toronto', 10, '43.39', 'N', '79.23', 'W', '-5'),
(57, 'Ottawa', 10, '45.25', 'N', '75.42', 'W', '-5'),
(58, 'Montreal', 10, '45.30', 'N', '73.34', 'W', '-5'),
(59, 'Calgary', 10, '51.03', 'N', '114.04', 'W', '-7'),
(60, 'Vancouver', 10, '49.15', 'N', '123.06', 'W', '-8'),
(61, 'Sydney', 11, '33.52', 'S', '151.13', 'E', '10'),
(62, 'Melbourne', 11, '37.49', 'S', '144.58', 'E', '10'),
(63, 'Brisbane', 11, '27.28', 'S', '153.02', 'E', '10'),
(64, 'Adelaide', 11, '34.56', 'S', '138.36', 'E', '9.5'),
(65, 'Perth', 11, '31.57', 'S', '115.52', 'E', '8');
