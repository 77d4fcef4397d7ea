-- EvbeRa.English: the English texts that Language reads (ILanguage_Andoird.GetValueCat/GetValueHead).
-- CNVT holds the general terms, Career the career report, Caryear the career page; Version is
-- Globals.InterfaceDbVersion. Keys are what the code computes: enum names as ToString() gives
-- them, or enum numbers. Remade with: python3 EvbeRa.Droid/src/Assets/make_databases.py

CREATE TABLE CNVT (Category TEXT NOT NULL, Head TEXT NOT NULL, Val TEXT NOT NULL);
CREATE TABLE Career (Category TEXT NOT NULL, Head TEXT NOT NULL, Val TEXT NOT NULL);
CREATE TABLE Caryear (Category TEXT NOT NULL, Head TEXT NOT NULL, Val TEXT NOT NULL);
CREATE TABLE Version (VersionCode INTEGER NOT NULL);

INSERT INTO Version (VersionCode) VALUES (1);


-- CNVT: general terms (Language.GetGen).

-- Chart and table titles.
INSERT INTO CNVT (Category, Head, Val) VALUES
('Kundlis', 'Lagna', 'Lagna Kundali'),
('Kundlis', 'PPosAtBTime', 'Planetary Positions at Birth Time'),
('Kundlis', 'Direction', 'Motion');

-- Table headings; Gen/<DirRetro> and Gen/<PlanetPlacementState> by name.
INSERT INTO CNVT (Category, Head, Val) VALUES
('Gen', 'Tplanets', 'Planets'),
('Gen', 'Rashi', 'Rashi'),
('Gen', 'Lord', 'Lord'),
('Gen', 'Degrees', 'Degrees'),
('Gen', 'Nak', 'Nakshatra'),
('Gen', 'NakQtr', 'Pada'),
('Gen', 'Karak', 'Karak'),
('Gen', 'Direct', 'Direct'),
('Gen', 'Retro', 'Retro'),
('Gen', 'Exalted', 'Exalted'),
('Gen', 'Debilitated', 'Debilitated'),
('Gen', 'OwnSign', 'Own sign');

-- Separators (Language.GetSymbol).
INSERT INTO CNVT (Category, Head, Val) VALUES
('Symbols', '-', '-'),
('Symbols', '---', '---');

-- Planet names by PlanetEnu number.
INSERT INTO CNVT (Category, Head, Val) VALUES
('PLANETS', '0', 'Ascendant'),
('PLANETS', '1', 'Sun'),
('PLANETS', '2', 'Mercury'),
('PLANETS', '3', 'Venus'),
('PLANETS', '4', 'Mars'),
('PLANETS', '5', 'Jupiter'),
('PLANETS', '6', 'Saturn'),
('PLANETS', '7', 'Moon'),
('PLANETS', '8', 'Rahu'),
('PLANETS', '9', 'Ketu'),
('PLANETS', '10', 'Uranus'),
('PLANETS', '11', 'Neptune'),
('PLANETS', '12', 'Pluto');

-- Planet abbreviations by PlanetEnu number (Globals.GetPlanetNameInShort).
INSERT INTO CNVT (Category, Head, Val) VALUES
('PLNTABB', '0', 'Asc'),
('PLNTABB', '1', 'Su'),
('PLNTABB', '2', 'Me'),
('PLNTABB', '3', 'Ve'),
('PLNTABB', '4', 'Ma'),
('PLNTABB', '5', 'Ju'),
('PLNTABB', '6', 'Sa'),
('PLNTABB', '7', 'Mo'),
('PLNTABB', '8', 'Ra'),
('PLNTABB', '9', 'Ke'),
('PLNTABB', '10', 'Ur'),
('PLNTABB', '11', 'Ne'),
('PLNTABB', '12', 'Pl');

-- Sign names by Sign number.
INSERT INTO CNVT (Category, Head, Val) VALUES
('Rashi', '1', 'Aries'),
('Rashi', '2', 'Taurus'),
('Rashi', '3', 'Gemini'),
('Rashi', '4', 'Cancer'),
('Rashi', '5', 'Leo'),
('Rashi', '6', 'Virgo'),
('Rashi', '7', 'Libra'),
('Rashi', '8', 'Scorpio'),
('Rashi', '9', 'Sagittarius'),
('Rashi', '10', 'Capricorn'),
('Rashi', '11', 'Aquarius'),
('Rashi', '12', 'Pisces');

-- Nakshatra names by NakshatraEnu number.
INSERT INTO CNVT (Category, Head, Val) VALUES
('Nakshatra', '1', 'Ashwini'),
('Nakshatra', '2', 'Bharani'),
('Nakshatra', '3', 'Krittika'),
('Nakshatra', '4', 'Rohini'),
('Nakshatra', '5', 'Mrigashira'),
('Nakshatra', '6', 'Ardra'),
('Nakshatra', '7', 'Punarvasu'),
('Nakshatra', '8', 'Pushya'),
('Nakshatra', '9', 'Ashlesha'),
('Nakshatra', '10', 'Magha'),
('Nakshatra', '11', 'Purva Phalguni'),
('Nakshatra', '12', 'Uttara Phalguni'),
('Nakshatra', '13', 'Hasta'),
('Nakshatra', '14', 'Chitra'),
('Nakshatra', '15', 'Swati'),
('Nakshatra', '16', 'Vishakha'),
('Nakshatra', '17', 'Anuradha'),
('Nakshatra', '18', 'Jyeshtha'),
('Nakshatra', '19', 'Mula'),
('Nakshatra', '20', 'Purva Ashadha'),
('Nakshatra', '21', 'Uttara Ashadha'),
('Nakshatra', '22', 'Shravana'),
('Nakshatra', '23', 'Dhanishta'),
('Nakshatra', '24', 'Shatabhisha'),
('Nakshatra', '25', 'Purva Bhadrapada'),
('Nakshatra', '26', 'Uttara Bhadrapada'),
('Nakshatra', '27', 'Revati');

-- Fixed significators by SthiraKaraka number.
INSERT INTO CNVT (Category, Head, Val) VALUES
('SthiraKarak', '0', '-'),
('SthiraKarak', '1', 'Father'),
('SthiraKarak', '2', 'Mother'),
('SthiraKarak', '3', 'Younger siblings'),
('SthiraKarak', '4', 'Maternal relatives'),
('SthiraKarak', '5', 'Children'),
('SthiraKarak', '6', 'Spouse'),
('SthiraKarak', '7', 'Elder siblings');

-- Avkahada chakra titles.
INSERT INTO CNVT (Category, Head, Val) VALUES
('Avkahada', 'Heading', 'Avkahada Chakra'),
('Avkahada', 'Lagna', 'Lagna'),
('Avkahada', 'LagnaLord', 'Lagna Lord'),
('Avkahada', 'Rashi', 'Rashi (Moon Sign)'),
('Avkahada', 'RashiLord', 'Rashi Lord'),
('Avkahada', 'Nakshatra', 'Nakshatra'),
('Avkahada', 'NakshatraLord', 'Nakshatra Lord'),
('Avkahada', 'Charan', 'Charan'),
('Avkahada', 'Tithi', 'Tithi'),
('Avkahada', 'Yoga', 'Yoga'),
('Avkahada', 'Karan', 'Karan'),
('Avkahada', 'Varna', 'Varna'),
('Avkahada', 'Vashya', 'Vashya'),
('Avkahada', 'Yoni', 'Yoni'),
('Avkahada', 'Gana', 'Gana'),
('Avkahada', 'Nadi', 'Nadi'),
('Avkahada', 'Paya', 'Paya'),
('Avkahada', 'Tatwa', 'Tatwa'),
('Avkahada', 'Vihaga', 'Vihaga (Bird)'),
('Avkahada', 'Firstletter', 'First Letter of Name'),
('Avkahada', 'Sunsign', 'Sun Sign');

-- Tithis 1-30: Shukla 1-15 (15 Purnima), Krishna 16-30 (30 Amavasya).
INSERT INTO CNVT (Category, Head, Val) VALUES
('Tithi', '1', 'Shukla Pratipada'),
('Tithi', '2', 'Shukla Dwitiya'),
('Tithi', '3', 'Shukla Tritiya'),
('Tithi', '4', 'Shukla Chaturthi'),
('Tithi', '5', 'Shukla Panchami'),
('Tithi', '6', 'Shukla Shashthi'),
('Tithi', '7', 'Shukla Saptami'),
('Tithi', '8', 'Shukla Ashtami'),
('Tithi', '9', 'Shukla Navami'),
('Tithi', '10', 'Shukla Dashami'),
('Tithi', '11', 'Shukla Ekadashi'),
('Tithi', '12', 'Shukla Dwadashi'),
('Tithi', '13', 'Shukla Trayodashi'),
('Tithi', '14', 'Shukla Chaturdashi'),
('Tithi', '15', 'Purnima'),
('Tithi', '16', 'Krishna Pratipada'),
('Tithi', '17', 'Krishna Dwitiya'),
('Tithi', '18', 'Krishna Tritiya'),
('Tithi', '19', 'Krishna Chaturthi'),
('Tithi', '20', 'Krishna Panchami'),
('Tithi', '21', 'Krishna Shashthi'),
('Tithi', '22', 'Krishna Saptami'),
('Tithi', '23', 'Krishna Ashtami'),
('Tithi', '24', 'Krishna Navami'),
('Tithi', '25', 'Krishna Dashami'),
('Tithi', '26', 'Krishna Ekadashi'),
('Tithi', '27', 'Krishna Dwadashi'),
('Tithi', '28', 'Krishna Trayodashi'),
('Tithi', '29', 'Krishna Chaturdashi'),
('Tithi', '30', 'Amavasya');

-- The 27 yogas of the panchang.
INSERT INTO CNVT (Category, Head, Val) VALUES
('Yoga', '1', 'Vishkambha'),
('Yoga', '2', 'Priti'),
('Yoga', '3', 'Ayushman'),
('Yoga', '4', 'Saubhagya'),
('Yoga', '5', 'Shobhana'),
('Yoga', '6', 'Atiganda'),
('Yoga', '7', 'Sukarma'),
('Yoga', '8', 'Dhriti'),
('Yoga', '9', 'Shula'),
('Yoga', '10', 'Ganda'),
('Yoga', '11', 'Vriddhi'),
('Yoga', '12', 'Dhruva'),
('Yoga', '13', 'Vyaghata'),
('Yoga', '14', 'Harshana'),
('Yoga', '15', 'Vajra'),
('Yoga', '16', 'Siddhi'),
('Yoga', '17', 'Vyatipata'),
('Yoga', '18', 'Variyan'),
('Yoga', '19', 'Parigha'),
('Yoga', '20', 'Shiva'),
('Yoga', '21', 'Siddha'),
('Yoga', '22', 'Sadhya'),
('Yoga', '23', 'Shubha'),
('Yoga', '24', 'Shukla'),
('Yoga', '25', 'Brahma'),
('Yoga', '26', 'Indra'),
('Yoga', '27', 'Vaidhriti');

-- Karans: 1-7 movable, 8 Shakuni, 9 Chatushpada, 10 Naga, 11 Kimstughna.
INSERT INTO CNVT (Category, Head, Val) VALUES
('Karan', '1', 'Bava'),
('Karan', '2', 'Balava'),
('Karan', '3', 'Kaulava'),
('Karan', '4', 'Taitila'),
('Karan', '5', 'Gara'),
('Karan', '6', 'Vanija'),
('Karan', '7', 'Vishti'),
('Karan', '8', 'Shakuni'),
('Karan', '9', 'Chatushpada'),
('Karan', '10', 'Naga'),
('Karan', '11', 'Kimstughna');

-- Varna, vashya, yoni, gana, nadi, paya, tatwa (fire, earth, air, water) and vihaga (the five birds),
-- numbered as AvkahadaChakraViewModel's tables number them.
INSERT INTO CNVT (Category, Head, Val) VALUES
('Varna', '1', 'Brahmin'),
('Varna', '2', 'Kshatriya'),
('Varna', '3', 'Vaishya'),
('Varna', '4', 'Shudra');

INSERT INTO CNVT (Category, Head, Val) VALUES
('Vashya', '1', 'Chatushpada'),
('Vashya', '2', 'Manava'),
('Vashya', '3', 'Jalachara'),
('Vashya', '4', 'Vanachara'),
('Vashya', '5', 'Keeta');

INSERT INTO CNVT (Category, Head, Val) VALUES
('Yoni', '1', 'Ashwa'),
('Yoni', '2', 'Gaja'),
('Yoni', '3', 'Mesha'),
('Yoni', '4', 'Sarpa'),
('Yoni', '5', 'Shwan'),
('Yoni', '6', 'Marjar'),
('Yoni', '7', 'Mushak'),
('Yoni', '8', 'Gau'),
('Yoni', '9', 'Mahish'),
('Yoni', '10', 'Vyaghra'),
('Yoni', '11', 'Mriga'),
('Yoni', '12', 'Vanar'),
('Yoni', '13', 'Nakul'),
('Yoni', '14', 'Simha');

INSERT INTO CNVT (Category, Head, Val) VALUES
('Gana', '1', 'Deva'),
('Gana', '2', 'Manushya'),
('Gana', '3', 'Rakshasa');

INSERT INTO CNVT (Category, Head, Val) VALUES
('Nadi', '1', 'Adi'),
('Nadi', '2', 'Madhya'),
('Nadi', '3', 'Antya');

INSERT INTO CNVT (Category, Head, Val) VALUES
('Paya', '1', 'Swarna (Gold)'),
('Paya', '2', 'Rajat (Silver)'),
('Paya', '3', 'Tamra (Copper)'),
('Paya', '4', 'Loha (Iron)');

INSERT INTO CNVT (Category, Head, Val) VALUES
('Tatwa', '1', 'Agni (Fire)'),
('Tatwa', '2', 'Prithvi (Earth)'),
('Tatwa', '3', 'Vayu (Air)'),
('Tatwa', '4', 'Jala (Water)');

INSERT INTO CNVT (Category, Head, Val) VALUES
('Vihaga', '1', 'Vulture'),
('Vihaga', '2', 'Owl'),
('Vihaga', '3', 'Crow'),
('Vihaga', '4', 'Cock'),
('Vihaga', '5', 'Peacock');

-- First letter of the name: (nakshatra - 1) * 4 + charan.
INSERT INTO CNVT (Category, Head, Val) VALUES
('Namakshar', '1', 'Chu'),
('Namakshar', '2', 'Che'),
('Namakshar', '3', 'Cho'),
('Namakshar', '4', 'La'),
('Namakshar', '5', 'Li'),
('Namakshar', '6', 'Lu'),
('Namakshar', '7', 'Le'),
('Namakshar', '8', 'Lo'),
('Namakshar', '9', 'A'),
('Namakshar', '10', 'I'),
('Namakshar', '11', 'U'),
('Namakshar', '12', 'E'),
('Namakshar', '13', 'O'),
('Namakshar', '14', 'Va'),
('Namakshar', '15', 'Vi'),
('Namakshar', '16', 'Vu'),
('Namakshar', '17', 'Ve'),
('Namakshar', '18', 'Vo'),
('Namakshar', '19', 'Ka'),
('Namakshar', '20', 'Ki'),
('Namakshar', '21', 'Ku'),
('Namakshar', '22', 'Gha'),
('Namakshar', '23', 'Na'),
('Namakshar', '24', 'Chha'),
('Namakshar', '25', 'Ke'),
('Namakshar', '26', 'Ko'),
('Namakshar', '27', 'Ha'),
('Namakshar', '28', 'Hi'),
('Namakshar', '29', 'Hu'),
('Namakshar', '30', 'He'),
('Namakshar', '31', 'Ho'),
('Namakshar', '32', 'Da'),
('Namakshar', '33', 'Di'),
('Namakshar', '34', 'Du'),
('Namakshar', '35', 'De'),
('Namakshar', '36', 'Do'),
('Namakshar', '37', 'Ma'),
('Namakshar', '38', 'Mi'),
('Namakshar', '39', 'Mu'),
('Namakshar', '40', 'Me'),
('Namakshar', '41', 'Mo'),
('Namakshar', '42', 'Ta'),
('Namakshar', '43', 'Ti'),
('Namakshar', '44', 'Tu'),
('Namakshar', '45', 'Te'),
('Namakshar', '46', 'To'),
('Namakshar', '47', 'Pa'),
('Namakshar', '48', 'Pi'),
('Namakshar', '49', 'Pu'),
('Namakshar', '50', 'Sha'),
('Namakshar', '51', 'Na'),
('Namakshar', '52', 'Tha'),
('Namakshar', '53', 'Pe'),
('Namakshar', '54', 'Po'),
('Namakshar', '55', 'Ra'),
('Namakshar', '56', 'Ri'),
('Namakshar', '57', 'Ru'),
('Namakshar', '58', 'Re'),
('Namakshar', '59', 'Ro'),
('Namakshar', '60', 'Ta'),
('Namakshar', '61', 'Ti'),
('Namakshar', '62', 'Tu'),
('Namakshar', '63', 'Te'),
('Namakshar', '64', 'To'),
('Namakshar', '65', 'Na'),
('Namakshar', '66', 'Ni'),
('Namakshar', '67', 'Nu'),
('Namakshar', '68', 'Ne'),
('Namakshar', '69', 'No'),
('Namakshar', '70', 'Ya'),
('Namakshar', '71', 'Yi'),
('Namakshar', '72', 'Yu'),
('Namakshar', '73', 'Ye'),
('Namakshar', '74', 'Yo'),
('Namakshar', '75', 'Bha'),
('Namakshar', '76', 'Bhi'),
('Namakshar', '77', 'Bhu'),
('Namakshar', '78', 'Dha'),
('Namakshar', '79', 'Pha'),
('Namakshar', '80', 'Dha'),
('Namakshar', '81', 'Bhe'),
('Namakshar', '82', 'Bho'),
('Namakshar', '83', 'Ja'),
('Namakshar', '84', 'Ji'),
('Namakshar', '85', 'Khi'),
('Namakshar', '86', 'Khu'),
('Namakshar', '87', 'Khe'),
('Namakshar', '88', 'Kho'),
('Namakshar', '89', 'Ga'),
('Namakshar', '90', 'Gi'),
('Namakshar', '91', 'Gu'),
('Namakshar', '92', 'Ge'),
('Namakshar', '93', 'Go'),
('Namakshar', '94', 'Sa'),
('Namakshar', '95', 'Si'),
('Namakshar', '96', 'Su'),
('Namakshar', '97', 'Se'),
('Namakshar', '98', 'So'),
('Namakshar', '99', 'Da'),
('Namakshar', '100', 'Di'),
('Namakshar', '101', 'Du'),
('Namakshar', '102', 'Tha'),
('Namakshar', '103', 'Jha'),
('Namakshar', '104', 'Na'),
('Namakshar', '105', 'De'),
('Namakshar', '106', 'Do'),
('Namakshar', '107', 'Cha'),
('Namakshar', '108', 'Chi');

-- Birth details titles.
INSERT INTO CNVT (Category, Head, Val) VALUES
('BirthDetails', 'Name', 'Name'),
('BirthDetails', 'Gender', 'Gender'),
('BirthDetails', 'Male', 'Male'),
('BirthDetails', 'Female', 'Female'),
('BirthDetails', 'DateOfBirth', 'Date of Birth'),
('BirthDetails', 'TimeOfBirth', 'Time of Birth'),
('BirthDetails', 'Place', 'Place of Birth'),
('BirthDetails', 'Country', 'Country'),
('BirthDetails', 'Latitude', 'Latitude'),
('BirthDetails', 'Longitude', 'Longitude'),
('BirthDetails', 'TimeZone', 'Time Zone');


-- Career: the career report (GetAllContent).

-- Headings of the report's entries.
INSERT INTO Career (Category, Head, Val) VALUES
('GEN', 'YOGAS', 'Career Yogas in Your Chart'),
('GEN', 'CAREERHEAD', 'Career Outlook'),
('GEN', 'HEADLAGNA', 'Your Ascendant and Career'),
('GEN', 'HEADHOUSE10', 'The 10th House: House of Career'),
('GEN', 'LORD_OF_HOUSE10', 'Lord of the 10th House'),
('GEN', 'LORD10_POSITION', 'Position of the 10th Lord'),
('GEN', 'LORD_D10', 'Lord of the 10th in the Dashamsha (D10)'),
('GEN', 'HOUSE3', 'The 3rd House: Effort and Initiative'),
('GEN', 'PLANETIN11', 'Planets in the 11th House of Gains'),
('GEN', 'PLANETPOS', 'Planetary Positions and Career'),
('GEN', 'SunSTAT', 'The Sun and Your Career'),
('GEN', 'MercurySTAT', 'Mercury and Your Career'),
('GEN', 'VenusSTAT', 'Venus and Your Career'),
('GEN', 'MarsSTAT', 'Mars and Your Career'),
('GEN', 'JupiterSTAT', 'Jupiter and Your Career'),
('GEN', 'SaturnSTAT', 'Saturn and Your Career'),
('GEN', 'MoonSTAT', 'The Moon and Your Career'),
('GEN', 'RahuSTAT', 'Rahu and Your Career'),
('GEN', 'KetuSTAT', 'Ketu and Your Career'),
('GEN', 'RELATWORK', 'Relationships at Work'),
('GEN', 'RELATSENIOR', 'Relations with Seniors'),
('GEN', 'RELATPEER', 'Relations with Colleagues'),
('GEN', 'RELATJUNIOR', 'Relations with Juniors'),
('GEN', 'EDUCATION', 'Education and Professional Aptitude'),
('GEN', 'WORKPLACE', 'Place of Work: Home Country or Abroad'),
('GEN', 'FORTUNEFAVOR', 'Fortune and Success'),
('GEN', 'JOBORBUSINESS', 'Job or Business?'),
('GEN', 'REMEDIES', 'Remedies for Your Career'),
('GEN', 'REMEDYGEMSTONE', 'Gemstone'),
('GEN', 'REMEDYDONATION', 'Donation'),
('GEN', 'REMEDYMANTRA', 'Mantra');

-- Introductions of the report's sections.
INSERT INTO Career (Category, Head, Val) VALUES
('INTRO', 'YOGAS', 'Yogas are special combinations of planets in the birth chart. The career yogas found in your chart and their effects are described on the following pages.'),
('INTRO', 'PLANETIN11', 'The 11th house is the house of gains, income and fulfilment of wishes. Planets placed here show the sources of your gains.'),
('INTRO', 'PLANETPOS', 'Each planet influences your work according to the house it occupies and its strength. The following pages show how the planets in your chart affect your career.'),
('INTRO', 'RELATWORK', 'Good relations with seniors, colleagues and juniors are important for success. The Sun shows your seniors, Mercury your colleagues and Saturn your juniors.'),
('INTRO', 'REMEDIES', 'The following remedies, based on your ascendant, strengthen the planets that support your career.'),
('INTRO', 'REMEDYDONATION', 'To reduce obstacles in your career, donate the following on the given day with a sincere heart:');

-- Names of the yogas of Career.Yogas.GetApplicableYogas.
INSERT INTO Career (Category, Head, Val) VALUES
('YOGAHEADS', 'DIFFICULTSUCCESS1', 'Success After Struggle'),
('YOGAHEADS', 'VIDESHSEVA', 'Videsh Seva Yoga (Foreign Service)'),
('YOGAHEADS', 'DHANYOGA6', 'Dhana Yoga: Lords in the 2nd'),
('YOGAHEADS', 'DHANYOGA4', 'Dhana Yoga: 2nd and 5th Lords Exchange'),
('YOGAHEADS', 'DHANYOGA3', 'Dhana Yoga: Jupiter in the 10th'),
('YOGAHEADS', 'DHANYOGA2', 'Dhana Yoga: 2nd Lord Aspects the 2nd'),
('YOGAHEADS', 'DHANYOGA1', 'Dhana Yoga: 2nd and 11th Lords'),
('YOGAHEADS', 'DIFFICULTSUCCESS2', 'Success Through Effort'),
('YOGAHEADS', 'HANSA', 'Hamsa Yoga'),
('YOGAHEADS', 'VIDESHSUCCESS', 'Success Abroad'),
('YOGAHEADS', 'LEGAL', 'Legal Career Yoga'),
('YOGAHEADS', 'NISHKRIYATA', 'Nishkriyata Yoga (Inactivity)'),
('YOGAHEADS', 'DHANHANI', 'Dhana Hani Yoga (Loss of Wealth)'),
('YOGAHEADS', 'ANIYAMIT', 'Aniyamit Yoga (Irregular Career)'),
('YOGAHEADS', 'NISHTHAVAN', 'Nishthavan Yoga (Dedication)'),
('YOGAHEADS', 'NIRASHA', 'Nirasha Yoga (Discouragement)'),
('YOGAHEADS', 'PRAKASHAK', 'Prakashak Yoga (Publishing)'),
('YOGAHEADS', 'ANIDRA', 'Anidra Yoga (Sleepless Toil)'),
('YOGAHEADS', 'KARMDHANPRAPTI', 'Karma Dhana Prapti Yoga'),
('YOGAHEADS', 'DRIDHNISHCHAYI', 'Dridh Nishchayi Yoga (Firm Resolve)'),
('YOGAHEADS', 'SENIORFIGHTER', 'Conflict with Seniors'),
('YOGAHEADS', 'RUCHAK', 'Ruchaka Yoga'),
('YOGAHEADS', 'DHANYOGA8', 'Dhana Yoga: Ketu in the 2nd'),
('YOGAHEADS', 'DHANYOGA9', 'Dhana Yoga: 1st and 2nd Lords Exchange'),
('YOGAHEADS', 'DHANYOGA10', 'Dhana Yoga: Self-Earned Wealth'),
('YOGAHEADS', 'GAJAKESARI', 'Gajakesari Yoga'),
('YOGAHEADS', 'SHASHA', 'Shasha Yoga'),
('YOGAHEADS', 'COMPUTER1', 'Computer and Technical Skill Yoga'),
('YOGAHEADS', 'COMPUTER2', 'Software and Design Yoga'),
('YOGAHEADS', 'COMPUTER3', 'Technical Yoga of the 12th House'),
('YOGAHEADS', 'BANKER1', 'Banking Yoga'),
('YOGAHEADS', 'BANKER2', 'Banking and Accounts Yoga'),
('YOGAHEADS', 'BHERI', 'Bheri Yoga'),
('YOGAHEADS', 'SARASWATI', 'Saraswati Yoga'),
('YOGAHEADS', 'SHANKH', 'Shankha Yoga'),
('YOGAHEADS', 'BUDH', 'Budha Yoga'),
('YOGAHEADS', 'BHADRA', 'Bhadra Yoga'),
('YOGAHEADS', 'DHANHANI3', 'Dhana Hani Yoga (Expenses)'),
('YOGAHEADS', 'DHANYOGA7', 'Dhana Yoga: Jupiter in the 11th'),
('YOGAHEADS', 'KHADAG', 'Khadga Yoga'),
('YOGAHEADS', 'BUDHADITYA', 'Budhaditya Yoga'),
('YOGAHEADS', 'AMALA', 'Amala Yoga'),
('YOGAHEADS', 'SHRINATH', 'Shrinatha Yoga'),
('YOGAHEADS', 'KUSUM', 'Kusuma Yoga'),
('YOGAHEADS', 'KALINDI', 'Kalanidhi Yoga'),
('YOGAHEADS', 'LAXMI', 'Lakshmi Yoga'),
('YOGAHEADS', 'SHARDA', 'Sharada Yoga'),
('YOGAHEADS', 'MALAVYA', 'Malavya Yoga'),
('YOGAHEADS', 'CAREERCOMBOS12', 'Career Combination: Mars in the 5th'),
('YOGAHEADS', 'CAREERCOMBOS15', 'Career Combination: 5th Lord in the 6th'),
('YOGAHEADS', 'CAREERCOMBOS9', 'Career Combination: Strong Sun, Mars and Jupiter'),
('YOGAHEADS', 'CAREERCOMBOS13', 'Career Combination: Strong Rahu'),
('YOGAHEADS', 'CAREERCOMBOS14', 'Career Combination: Planets in the 12th'),
('YOGAHEADS', 'CAREERCOMBOS5', 'Career Combination: Mercury and Venus in the 10th'),
('YOGAHEADS', 'CAREERCOMBOS3', 'Career Combination: Venus Aspects the 10th'),
('YOGAHEADS', 'CAREERCOMBOS11', 'Career Combination: Rahu and the 5th Lord'),
('YOGAHEADS', 'CAREERCOMBOS4', 'Career Combination: Strong Mars in a Trikona'),
('YOGAHEADS', 'CAREERCOMBOS10', 'Career Combination: Jupiter and Mercury in the 5th'),
('YOGAHEADS', 'CAREERCOMBOS8', 'Career Combination: Strong Jupiter and Mars'),
('YOGAHEADS', 'CAREERCOMBOS6', 'Career Combination: Mars and Mercury in the 10th'),
('YOGAHEADS', 'CAREERCOMBOS16', 'Career Combination: Sun and Mars in the 10th');

-- What each of those yogas means for the career.
INSERT INTO Career (Category, Head, Val) VALUES
('YOGAS', 'DIFFICULTSUCCESS1', 'Your ascendant lord is in the 6th house and the 10th lord in the 8th. Success in your career comes after struggle, competition and obstacles; perseverance is the key.'),
('YOGAS', 'VIDESHSEVA', 'The 9th lord and Rahu are in the 10th house. This gives chances of working abroad or for foreign companies and institutions.'),
('YOGAS', 'DHANYOGA6', 'The lords of the 11th and 2nd houses are in the 2nd house. Income from work turns into savings and family wealth grows.'),
('YOGAS', 'DHANYOGA4', 'The lords of the 2nd and 5th houses exchange signs. Intelligence and wise investment bring wealth through your career.'),
('YOGAS', 'DHANYOGA3', 'The 11th lord is in the 2nd house and Jupiter in the 10th. Righteous work brings good earnings, respect and savings.'),
('YOGAS', 'DHANYOGA2', 'The 2nd lord aspects its own house. Your income and savings are protected and grow steadily through your profession.'),
('YOGAS', 'DHANYOGA1', 'The 2nd lord is in its own house and the 11th lord in the 5th. Your skills and intelligence bring steady wealth, and investments can also profit.'),
('YOGAS', 'DIFFICULTSUCCESS2', 'The 11th lord is in the 3rd house and the 10th lord in the 11th. Gains come only through your own repeated efforts, but they do come.'),
('YOGAS', 'HANSA', 'A very strong Jupiter in a kendra forms Hamsa Yoga, one of the five great yogas. It gives wisdom, a good name and success in teaching, law, finance or advisory roles.'),
('YOGAS', 'VIDESHSUCCESS', 'The 9th lord is in the 3rd house. Travel and foreign contacts bring luck, and journeys near and far help your career.'),
('YOGAS', 'LEGAL', 'Saturn, lord of the 9th house, is in the 10th. This favours law, the judiciary and administration, where fairness and discipline bring position.'),
('YOGAS', 'NISHKRIYATA', 'The 10th lord is in the 8th house. Periods of inactivity or sudden breaks in your career are possible; stay engaged and build skills in quiet times.'),
('YOGAS', 'DHANHANI', 'The 2nd lord is in the 6th, 8th or 12th house. Earnings may go as quickly as they come; careful budgeting and avoiding loans protect your wealth.'),
('YOGAS', 'ANIYAMIT', 'The Sun, Saturn and Rahu share one sign. Your career can be irregular, with changes of job and conflicts with authority; a steady routine helps.'),
('YOGAS', 'NISHTHAVAN', 'The Sun aspects Saturn. You are dedicated and loyal to your work and duties, though recognition may come late.'),
('YOGAS', 'NIRASHA', 'The Moon and Saturn are in the same sign. At times you may feel discouraged about work; a positive routine and patience lift your spirits.'),
('YOGAS', 'PRAKASHAK', 'Mercury and Saturn are in the 10th house. This favours publishing, printing, writing and careful documentation work.'),
('YOGAS', 'ANIDRA', 'The 12th lord is in the 11th while Mars and Saturn occupy the 10th. Your work may demand long and irregular hours; guard your rest and health.'),
('YOGAS', 'KARMDHANPRAPTI', 'The lords of the 2nd and 10th houses are together in one sign. Your profession brings wealth directly: the more you work, the more you earn.'),
('YOGAS', 'DRIDHNISHCHAYI', 'The Sun is in the 10th house and the 10th lord is exalted. You are determined and firm in decisions, and rise to positions of authority.'),
('YOGAS', 'SENIORFIGHTER', 'Rahu in the 8th house aspects the Sun. Disputes with seniors or authorities are possible; tact and patience at work are advised.'),
('YOGAS', 'RUCHAK', 'A very strong Mars in a kendra forms Ruchaka Yoga, one of the five great yogas. It gives courage, leadership and success in defence, police, engineering, sports or property.'),
('YOGAS', 'DHANYOGA8', 'A strong Ketu in the 2nd house brings wealth through research, technical, spiritual or unusual work.'),
('YOGAS', 'DHANYOGA9', 'The lords of the ascendant and the 2nd house exchange signs. Your own efforts and personality bring wealth, and income grows with your reputation.'),
('YOGAS', 'DHANYOGA10', 'The ascendant lord and the 2nd lord are joined by an exchange of signs. Self-earned wealth is indicated, and your career becomes a steady source of family prosperity.'),
('YOGAS', 'GAJAKESARI', 'The Moon is in a kendra from Jupiter, forming Gajakesari Yoga. It gives intelligence, fame, a good reputation and lasting success in your field.'),
('YOGAS', 'SHASHA', 'A very strong Saturn in the 10th house forms Shasha Yoga, one of the five great yogas. It gives authority over many people and success in administration, industry or politics.'),
('YOGAS', 'COMPUTER1', 'The lords of the ascendant and the 3rd house are in the 10th. Your skill with machines, computers and communication shapes a successful career.'),
('YOGAS', 'COMPUTER2', 'An exalted Venus rules and occupies the 10th house, with Jupiter in its own sign in the 12th. This favours software, design, multimedia and creative technology.'),
('YOGAS', 'COMPUTER3', 'Mercury, lord of the 3rd, is in the 12th house with Mars and the Sun. This favours technical and computer work, often for foreign clients or behind the scenes.'),
('YOGAS', 'BANKER1', 'Mars, the ascendant lord, is in the 9th house with Saturn. This favours banking, finance and the handling of money and accounts.'),
('YOGAS', 'BANKER2', 'Mercury rules the 10th house and sits with the Sun. This favours banking, accounts, commerce and financial management.'),
('YOGAS', 'BHERI', 'A strong 9th lord, with Venus, Jupiter and the ascendant lord in kendras from one another, forms Bheri Yoga. It gives a long and prosperous career, fame and comforts.'),
('YOGAS', 'SARASWATI', 'Jupiter, Venus and Mercury together in the ascendant form Saraswati Yoga. It gives learning, eloquence and success in teaching, writing, the arts and science.'),
('YOGAS', 'SHANKH', 'A strong ascendant lord, with the 5th and 6th lords in kendras from each other, forms Shankha Yoga. It gives a humane nature, good conduct and lasting prosperity.'),
('YOGAS', 'BUDH', 'Jupiter in the ascendant, the Moon in a kendra and the Sun, Mars and Mercury together form Budha Yoga. It gives sharp intelligence, learning and a respected career.'),
('YOGAS', 'BHADRA', 'A very strong Mercury in a kendra forms Bhadra Yoga, one of the five great yogas. It gives intelligence, eloquence and success in business, writing, teaching or IT.'),
('YOGAS', 'DHANHANI3', 'The 12th lord is in the 11th and the 11th lord in the 6th. Gains may be eaten up by expenses, loans or disputes; plan your finances carefully.'),
('YOGAS', 'DHANYOGA7', 'Jupiter is in the 11th house and the 2nd lord aspects its own house. Steady income, savings and good returns from your profession are indicated.'),
('YOGAS', 'KHADAG', 'The 2nd lord is in the 9th house and the 9th lord in the 2nd, with the ascendant lord in a kendra. Khadga Yoga gives wealth, fortune and success through your own abilities.'),
('YOGAS', 'BUDHADITYA', 'The Sun and Mercury are together, forming Budhaditya Yoga. It gives intelligence, skill in communication and success in administration, business or accounts.'),
('YOGAS', 'AMALA', 'Venus, Jupiter and Mercury in the 10th house form Amala Yoga. It gives a spotless reputation and an honoured career in a respected profession.'),
('YOGAS', 'SHRINATH', 'The 7th and 9th lords are in the 10th house and the 10th lord is exalted. Shrinatha Yoga gives wealth, status and a prosperous career.'),
('YOGAS', 'KUSUM', 'Jupiter in the ascendant, the Moon in the 7th and the Sun in the 2nd house form Kusuma Yoga. It gives a high position, a good name and authority.'),
('YOGAS', 'KALINDI', 'Jupiter, Venus and Mercury in the 2nd house form Kalanidhi Yoga. It gives learning, artistic talent, wealth and honour from those in power.'),
('YOGAS', 'LAXMI', 'The ascendant lord is in the 9th house and the 9th lord in the ascendant, forming Lakshmi Yoga. Fortune supports your career and brings wealth and comfort.'),
('YOGAS', 'SHARDA', 'The 10th lord in the 5th house, Mercury in a kendra and the Sun in its own sign form Sharada Yoga. It gives learning, honour and success in education or government.'),
('YOGAS', 'MALAVYA', 'A very strong Venus in the 10th house forms Malavya Yoga, one of the five great yogas. It gives comfort, charm and success in the arts, fashion, media or luxury trades.'),
('YOGAS', 'CAREERCOMBOS12', 'Mars in the 5th house, aspected by the Sun, gives a sharp technical mind suited to engineering, surgery, sports coaching or strategy.'),
('YOGAS', 'CAREERCOMBOS15', 'The 5th lord in the 6th house favours service, medicine, law and competitive examinations; your intelligence helps you win over rivals.'),
('YOGAS', 'CAREERCOMBOS9', 'The Sun, Mars and Jupiter are all very strong. Leadership, courage and wisdom together favour high posts in government, defence or management.'),
('YOGAS', 'CAREERCOMBOS13', 'A very strong Rahu gives ambition and success in modern, foreign or unconventional fields such as technology, aviation, research or politics.'),
('YOGAS', 'CAREERCOMBOS14', 'Jupiter, Mars and the Sun in the 12th house link your career with foreign lands, hospitals, research institutions or spiritual work.'),
('YOGAS', 'CAREERCOMBOS5', 'A strong Mercury and Venus in the 10th house favour the arts, media, design, trade and finance, with success through skill and charm.'),
('YOGAS', 'CAREERCOMBOS3', 'Venus aspects the 10th house, bringing grace to your work and favouring the arts, fashion, hospitality, entertainment or luxury goods.'),
('YOGAS', 'CAREERCOMBOS11', 'Rahu with the 5th lord, aspecting the 5th house, gives original and unusual ideas, favouring research, technology, speculation or foreign languages.'),
('YOGAS', 'CAREERCOMBOS4', 'A very strong Mars in a trikona gives courage and technical ability, favouring engineering, defence, police, surgery or property.'),
('YOGAS', 'CAREERCOMBOS10', 'Jupiter and Mercury in the 5th house give a brilliant intellect, favouring teaching, research, writing, consultancy and finance.'),
('YOGAS', 'CAREERCOMBOS8', 'A very strong Jupiter and Mars join wisdom with energy, favouring law, administration, defence, engineering or management.'),
('YOGAS', 'CAREERCOMBOS6', 'Mars and Mercury in the 10th house favour technical, engineering, computer and analytical work, and give skill in debate.'),
('YOGAS', 'CAREERCOMBOS16', 'The Sun and Mars in the 10th house give authority and drive, favouring government service, defence, police, medicine or leadership roles.');

-- By the ascendant's sign.
INSERT INTO Career (Category, Head, Val) VALUES
('ASCENDANT', 'Aries', 'With Aries rising you are energetic, direct and happiest when leading. Careers of action and quick decisions suit you: defence, police, sports, engineering, surgery or your own venture.'),
('ASCENDANT', 'Taurus', 'Taurus rising gives patience, reliability and a good sense of value. Banking, finance, agriculture, real estate, hospitality, fashion and the arts suit your steady, practical nature.'),
('ASCENDANT', 'Gemini', 'Gemini rising makes you quick-witted, curious and a natural communicator. Media, writing, teaching, sales, marketing, travel and information technology suit you.'),
('ASCENDANT', 'Cancer', 'Cancer rising gives a caring, intuitive and protective nature. Nursing, medicine, hospitality, food, real estate, public service and work with the public suit you.'),
('ASCENDANT', 'Leo', 'Leo rising gives dignity, confidence and the wish to lead. Government service, administration, politics, management and the performing arts bring out your best.'),
('ASCENDANT', 'Virgo', 'Virgo rising makes you analytical, careful and service-minded. Accounting, auditing, medicine, research, editing and programming suit you.'),
('ASCENDANT', 'Libra', 'Libra rising gives charm, balance and a sense of fairness. Law, diplomacy, design, fashion, public relations, trade and partnerships suit you.'),
('ASCENDANT', 'Scorpio', 'Scorpio rising gives depth, intensity and the will to investigate. Research, surgery, insurance, mining, detective work and crisis management suit you.'),
('ASCENDANT', 'Sagittarius', 'Sagittarius rising makes you optimistic, principled and fond of learning. Teaching, law, religion, publishing, consultancy, travel and foreign trade suit you.'),
('ASCENDANT', 'Capricorn', 'Capricorn rising gives discipline, ambition and endurance. Administration, engineering, construction, mining, government and large organisations reward your steady climb.'),
('ASCENDANT', 'Aquarius', 'Aquarius rising makes you inventive, humane and independent. Science, technology, research, social work and large institutions suit you.'),
('ASCENDANT', 'Pisces', 'Pisces rising gives imagination, compassion and intuition. Medicine, healing, spiritual work, music, films, shipping and charity suit you.');

-- By the sign of the 10th house.
INSERT INTO Career (Category, Head, Val) VALUES
('HOUSE10', 'Aries', 'Aries on the 10th house calls for a dynamic, competitive career in which you take charge: the armed forces, engineering, sports, surgery or entrepreneurship.'),
('HOUSE10', 'Taurus', 'Taurus on the 10th house favours a stable career with material rewards: banking, finance, luxury goods, food, agriculture or the arts.'),
('HOUSE10', 'Gemini', 'Gemini on the 10th house favours careers of communication and variety: journalism, writing, sales, teaching, travel or computers.'),
('HOUSE10', 'Cancer', 'Cancer on the 10th house links your career with care and the public: nursing, hotels, food, property, shipping or social service.'),
('HOUSE10', 'Leo', 'Leo on the 10th house points to positions of authority and visibility: government, administration, politics, management or entertainment.'),
('HOUSE10', 'Virgo', 'Virgo on the 10th house favours precise, analytical work: accounts, health care, research, editing, software or consultancy.'),
('HOUSE10', 'Libra', 'Libra on the 10th house favours careers of balance and beauty: law, the judiciary, diplomacy, design, fashion or trade in partnership.'),
('HOUSE10', 'Scorpio', 'Scorpio on the 10th house favours research, investigation and transformation: surgery, insurance, taxation, mining, occult studies or intelligence work.'),
('HOUSE10', 'Sagittarius', 'Sagittarius on the 10th house favours careers of wisdom and guidance: teaching, law, banking, religion, publishing or foreign dealings.'),
('HOUSE10', 'Capricorn', 'Capricorn on the 10th house favours an organised, long-term career: administration, engineering, construction, industry or government service.'),
('HOUSE10', 'Aquarius', 'Aquarius on the 10th house favours modern and humanitarian fields: science, technology, aviation, research, voluntary organisations or large networks.'),
('HOUSE10', 'Pisces', 'Pisces on the 10th house favours creative, caring and spiritual work: medicine, counselling, music, film, shipping or charitable institutions.');

-- By the 10th lord and its strength.
INSERT INTO Career (Category, Head, Val) VALUES
('LORD10', 'SunSTRONG', 'The 10th lord, the Sun, is strong: you gain authority, recognition and the support of government and superiors. Leadership roles come naturally.'),
('LORD10', 'SunWEAK', 'The 10th lord, the Sun, is weak: recognition may come late and clashes with authority are possible. Build confidence and keep good relations with superiors.'),
('LORD10', 'MoonSTRONG', 'The 10th lord, the Moon, is strong: you work well with the public and your popularity helps your career. Care, food, travel and trade prosper.'),
('LORD10', 'MoonWEAK', 'The 10th lord, the Moon, is weak: frequent changes and an unsettled mind can disturb your career. Stability and clear goals bring better results.'),
('LORD10', 'MarsSTRONG', 'The 10th lord, Mars, is strong: energy, courage and technical skill drive your career. Engineering, defence, police, sports or property suit you.'),
('LORD10', 'MarsWEAK', 'The 10th lord, Mars, is weak: haste and quarrels at work can cost you. Use your energy patiently and avoid disputes.'),
('LORD10', 'MercurySTRONG', 'The 10th lord, Mercury, is strong: intelligence, communication and business sense bring success in trade, accounts, media or IT.'),
('LORD10', 'MercuryWEAK', 'The 10th lord, Mercury, is weak: indecision or errors in paperwork may hold you back. Careful planning and continued learning help.'),
('LORD10', 'JupiterSTRONG', 'The 10th lord, Jupiter, is strong: wisdom and sound judgement bring respect and growth. Teaching, law, finance and advisory roles suit you.'),
('LORD10', 'JupiterWEAK', 'The 10th lord, Jupiter, is weak: guidance and opportunities may be slow to come. Honest work and the advice of elders improve your prospects.'),
('LORD10', 'VenusSTRONG', 'The 10th lord, Venus, is strong: charm and good taste help your career. Arts, fashion, luxury goods, hospitality and finance bring gains.'),
('LORD10', 'VenusWEAK', 'The 10th lord, Venus, is weak: love of comfort can slow your progress. Discipline and a professional approach bring steady gains.'),
('LORD10', 'SaturnSTRONG', 'The 10th lord, Saturn, is strong: patient, disciplined work brings lasting success and high position, often later in life. Industry, administration and service suit you.'),
('LORD10', 'SaturnWEAK', 'The 10th lord, Saturn, is weak: delays and heavy responsibilities can test you. Perseverance and steady effort finally bring stability.');

-- By the house of the 10th lord.
INSERT INTO Career (Category, Head, Val) VALUES
('LORD10_IN_HOUSE', 'HOUSE1', 'The 10th lord in the 1st house makes you self-made: your personality and own efforts shape your career, and self-employment suits you.'),
('LORD10_IN_HOUSE', 'HOUSE2', 'The 10th lord in the 2nd house links career with wealth: banking, finance, family business, food or work with the voice bring income.'),
('LORD10_IN_HOUSE', 'HOUSE3', 'The 10th lord in the 3rd house gives success through effort, communication and short journeys: media, writing, sales and marketing suit you.'),
('LORD10_IN_HOUSE', 'HOUSE4', 'The 10th lord in the 4th house links career with property, vehicles, education or public welfare; working from or near home is possible.'),
('LORD10_IN_HOUSE', 'HOUSE5', 'The 10th lord in the 5th house gives success through intelligence and creativity: teaching, advisory work, entertainment or investment suit you.'),
('LORD10_IN_HOUSE', 'HOUSE6', 'The 10th lord in the 6th house favours service, health care, law and competitive fields; you rise by hard work and by overcoming rivals.'),
('LORD10_IN_HOUSE', 'HOUSE7', 'The 10th lord in the 7th house favours partnerships, trade and dealing with the public; business and foreign contacts bring growth.'),
('LORD10_IN_HOUSE', 'HOUSE8', 'The 10th lord in the 8th house brings ups and downs; research, insurance, occult sciences or confidential work suit you, and patience is needed.'),
('LORD10_IN_HOUSE', 'HOUSE9', 'The 10th lord in the 9th house is fortunate: luck, mentors and higher learning support your career, and law, teaching or religion suit you.'),
('LORD10_IN_HOUSE', 'HOUSE10', 'The 10th lord in its own 10th house is very good: you gain status, authority and a career that grows steadily with your efforts.'),
('LORD10_IN_HOUSE', 'HOUSE11', 'The 10th lord in the 11th house brings gains and fulfils ambitions; networks, large organisations and friends help your career.'),
('LORD10_IN_HOUSE', 'HOUSE12', 'The 10th lord in the 12th house links career with foreign lands, hospitals, ashrams or expenses; work abroad or behind the scenes suits you.');

-- By the lord of the 10th sign from the D10 ascendant.
INSERT INTO Career (Category, Head, Val) VALUES
('LORDD10', 'Sun', 'In your Dashamsha the 10th lord is the Sun: government, administration, politics and positions of leadership are favoured.'),
('LORDD10', 'Moon', 'In your Dashamsha the 10th lord is the Moon: dealing with the public, hospitality, nursing, food, travel and trade in liquids are favoured.'),
('LORDD10', 'Mars', 'In your Dashamsha the 10th lord is Mars: engineering, defence, police, surgery, sports, property and technical work are favoured.'),
('LORDD10', 'Mercury', 'In your Dashamsha the 10th lord is Mercury: business, accounts, writing, media, teaching and information technology are favoured.'),
('LORDD10', 'Jupiter', 'In your Dashamsha the 10th lord is Jupiter: teaching, law, banking, finance, religion and advisory roles are favoured.'),
('LORDD10', 'Venus', 'In your Dashamsha the 10th lord is Venus: arts, music, fashion, beauty, luxury goods, films and hospitality are favoured.'),
('LORDD10', 'Saturn', 'In your Dashamsha the 10th lord is Saturn: industry, labour, mining, oil, construction, agriculture and long-term service are favoured.');

-- By the sign of the 3rd house.
INSERT INTO Career (Category, Head, Val) VALUES
('HOUSE3', 'Aries', 'Aries on the 3rd house gives courage and quick initiative; you act first and push hard towards your goals.'),
('HOUSE3', 'Taurus', 'Taurus on the 3rd house gives steady, persistent effort; you build slowly, but what you build lasts.'),
('HOUSE3', 'Gemini', 'Gemini on the 3rd house gives sharp communication and many skills; writing, speaking and short journeys help your career.'),
('HOUSE3', 'Cancer', 'Cancer on the 3rd house makes your efforts depend on mood and support; encouragement from family and friends drives you forward.'),
('HOUSE3', 'Leo', 'Leo on the 3rd house gives bold self-expression and pride in your work; you like to lead new ventures.'),
('HOUSE3', 'Virgo', 'Virgo on the 3rd house gives methodical, detailed effort; planning and practical skills are your strengths.'),
('HOUSE3', 'Libra', 'Libra on the 3rd house makes you cooperative and diplomatic; you achieve most through teamwork and pleasant talk.'),
('HOUSE3', 'Scorpio', 'Scorpio on the 3rd house gives determined, quiet effort; you persist until the task is done.'),
('HOUSE3', 'Sagittarius', 'Sagittarius on the 3rd house gives enthusiastic, idealistic effort; study, travel and teaching boost your initiative.'),
('HOUSE3', 'Capricorn', 'Capricorn on the 3rd house gives disciplined, patient effort; hard work brings success, step by step.'),
('HOUSE3', 'Aquarius', 'Aquarius on the 3rd house gives original ideas and a gift for networking; technology and groups support your efforts.'),
('HOUSE3', 'Pisces', 'Pisces on the 3rd house gives imaginative, intuitive effort; your creative and artistic skills bear fruit once they have a clear direction.');

-- By a planet in the 11th house.
INSERT INTO Career (Category, Head, Val) VALUES
('HOUSE11', 'Sun', 'The Sun in the 11th house brings gains through government, influential friends and positions of authority.'),
('HOUSE11', 'Moon', 'The Moon in the 11th house brings gains through the public, women and trade; income may fluctuate, but friends help.'),
('HOUSE11', 'Mars', 'Mars in the 11th house brings gains through courage, property, technical work and energetic effort.'),
('HOUSE11', 'Mercury', 'Mercury in the 11th house brings gains through business, communication, writing and a wide network.'),
('HOUSE11', 'Jupiter', 'Jupiter in the 11th house brings steady gains, wise friends and the fulfilment of ambitions.'),
('HOUSE11', 'Venus', 'Venus in the 11th house brings gains through the arts, luxury, women and pleasant social contacts.'),
('HOUSE11', 'Saturn', 'Saturn in the 11th house brings slow but lasting gains through hard work, industry and older friends.'),
('HOUSE11', 'Rahu', 'Rahu in the 11th house brings sudden gains, foreign contacts and success in unconventional fields.'),
('HOUSE11', 'Ketu', 'Ketu in the 11th house brings gains through research, technical or spiritual work; wishes are fulfilled without much attachment.');

-- Relations at work, by the strength of the Sun, Mercury and Saturn.
INSERT INTO Career (Category, Head, Val) VALUES
('RELATSENIORS', 'SUNSTRONG', 'Your Sun is strong: seniors and authorities respect you, and you receive their support and timely promotions.'),
('RELATSENIORS', 'SUNWEAK', 'Your Sun is weak: you may feel unappreciated by seniors. Respectful, patient conduct and clear results will win their support.'),
('RELATPEERS', 'MERCURYSTRONG', 'Your Mercury is strong: you communicate well with colleagues, and teamwork and cooperation come easily.'),
('RELATPEERS', 'MERCURYWEAK', 'Your Mercury is weak: misunderstandings with colleagues are possible. Speak clearly and check the facts before you react.'),
('RELATJUNIORS', 'SATURNSTRONG', 'Your Saturn is strong: juniors and staff are loyal to you, and you manage teams with discipline and fairness.'),
('RELATJUNIORS', 'SATURNWEAK', 'Your Saturn is weak: you may face problems with subordinates or staff. Fair treatment and clear rules improve matters.');

-- Conclusions from the aptitude scores; an empty head is the ratio of two zero scores.
INSERT INTO Career (Category, Head, Val) VALUES
('EDUCATION', 'VERYHIGH', 'Your chart shows excellent aptitude for professional work. Higher education and technical qualifications will take you far.'),
('EDUCATION', 'HIGH', 'Your chart shows good aptitude for professional work; qualifications and training add strongly to your success.'),
('EDUCATION', 'AVERAGE', 'Your chart shows average aptitude for professional work; practical skills and continued learning will improve your prospects.'),
('EDUCATION', 'LOW', 'Your chart shows that formal qualifications alone will not make your career; focus on practical skills, experience and your own effort.'),
('WORKPLACE', 'NATIVEHIGH', 'You are likely to work and prosper in your own country, close to your native place.'),
('WORKPLACE', 'NATIVEMODERATE', 'You are more likely to work in your own country, with some chances of short work trips abroad.'),
('WORKPLACE', 'BOTH', 'Both your home country and foreign lands are open to you; your career may take you abroad for some periods.'),
('WORKPLACE', 'ABROADMODERATE', 'Your chart leans towards foreign places; working abroad or with foreign companies is quite likely.'),
('WORKPLACE', 'ABROADHIGH', 'Your chart strongly favours foreign lands; a career abroad or in international business is very likely.'),
('WORKPLACE', '', 'Your chart does not lean clearly towards home or abroad; opportunities will decide where you work.'),
('SUCCPRAT', 'HIGH', 'Fortune strongly favours your career; your efforts bring success and recognition more easily than usual.'),
('SUCCPRAT', 'NORMAL', 'Fortune favours you in the usual measure; steady effort brings success in due time.'),
('SUCCPRAT', 'LOW', 'Success comes through hard work rather than luck; persistence and the remedies that follow will help.'),
('BUSORJOB', 'BUSINESS', 'Your chart favours business or self-employment over a job; independent ventures suit you better.'),
('BUSORJOB', 'BOTH', 'Both a job and a business suit you; you may start with a job and move into business later.'),
('BUSORJOB', 'JOB', 'Your chart favours a job or service over business; a stable position in an organisation suits you better.'),
('BUSORJOB', '', 'Your chart does not clearly favour a job or a business; choose by your interests and opportunities.');


-- Remedies (REMEDYGEM, REMEDYDONATION, REMEDYMANTRA) are keyed by the ascendant's sign and follow
-- the sign's lord.
CREATE TEMP TABLE SignLord (Sign TEXT, Lord TEXT);
CREATE TEMP TABLE LordRemedy (Category TEXT, Lord TEXT, Val TEXT);

INSERT INTO SignLord (Sign, Lord) VALUES
('Aries', 'Mars'),
('Taurus', 'Venus'),
('Gemini', 'Mercury'),
('Cancer', 'Moon'),
('Leo', 'Sun'),
('Virgo', 'Mercury'),
('Libra', 'Venus'),
('Scorpio', 'Mars'),
('Sagittarius', 'Jupiter'),
('Capricorn', 'Saturn'),
('Aquarius', 'Saturn'),
('Pisces', 'Jupiter');

INSERT INTO LordRemedy (Category, Lord, Val) VALUES
('REMEDYGEM', 'Mars', 'Red coral (Moonga), the stone of Mars, your ascendant lord, worn in copper or gold on the ring finger on a Tuesday. Consult an astrologer before wearing it.'),
('REMEDYGEM', 'Venus', 'Diamond or white sapphire (Heera), the stone of Venus, your ascendant lord, worn in silver or platinum on a Friday. Consult an astrologer before wearing it.'),
('REMEDYGEM', 'Mercury', 'Emerald (Panna), the stone of Mercury, your ascendant lord, worn in gold on the little finger on a Wednesday. Consult an astrologer before wearing it.'),
('REMEDYGEM', 'Moon', 'Pearl (Moti), the stone of the Moon, your ascendant lord, worn in silver on the little finger on a Monday. Consult an astrologer before wearing it.'),
('REMEDYGEM', 'Sun', 'Ruby (Manik), the stone of the Sun, your ascendant lord, worn in gold on the ring finger on a Sunday. Consult an astrologer before wearing it.'),
('REMEDYGEM', 'Jupiter', 'Yellow sapphire (Pukhraj), the stone of Jupiter, your ascendant lord, worn in gold on the index finger on a Thursday. Consult an astrologer before wearing it.'),
('REMEDYGEM', 'Saturn', 'Blue sapphire (Neelam), the stone of Saturn, your ascendant lord, worn in silver or panchdhatu on the middle finger on a Saturday, after a trial period. Consult an astrologer before wearing it.'),
('REMEDYDONATION', 'Mars', 'Mars rules your ascendant: on Tuesdays donate red lentils (masoor dal), jaggery and red cloth.'),
('REMEDYDONATION', 'Venus', 'Venus rules your ascendant: on Fridays donate rice, sugar, curd and white clothes.'),
('REMEDYDONATION', 'Mercury', 'Mercury rules your ascendant: on Wednesdays donate green moong dal, green vegetables and green cloth.'),
('REMEDYDONATION', 'Moon', 'The Moon rules your ascendant: on Mondays donate rice, milk, white sweets and white cloth.'),
('REMEDYDONATION', 'Sun', 'The Sun rules your ascendant: on Sundays donate wheat, jaggery and copper.'),
('REMEDYDONATION', 'Jupiter', 'Jupiter rules your ascendant: on Thursdays donate chana dal, turmeric, bananas and yellow cloth.'),
('REMEDYDONATION', 'Saturn', 'Saturn rules your ascendant: on Saturdays donate black sesame, mustard oil, black urad dal and blankets.'),
('REMEDYMANTRA', 'Mars', 'Chant the beej mantra of Mars, your ascendant lord, 108 times on Tuesdays: Om Kraam Kreem Kraum Sah Bhaumaya Namah.'),
('REMEDYMANTRA', 'Venus', 'Chant the beej mantra of Venus, your ascendant lord, 108 times on Fridays: Om Draam Dreem Draum Sah Shukraya Namah.'),
('REMEDYMANTRA', 'Mercury', 'Chant the beej mantra of Mercury, your ascendant lord, 108 times on Wednesdays: Om Braam Breem Braum Sah Budhaya Namah.'),
('REMEDYMANTRA', 'Moon', 'Chant the beej mantra of the Moon, your ascendant lord, 108 times on Mondays: Om Shraam Shreem Shraum Sah Chandramase Namah.'),
('REMEDYMANTRA', 'Sun', 'Chant the beej mantra of the Sun, your ascendant lord, 108 times on Sundays: Om Hraam Hreem Hraum Sah Suryaya Namah.'),
('REMEDYMANTRA', 'Jupiter', 'Chant the beej mantra of Jupiter, your ascendant lord, 108 times on Thursdays: Om Graam Greem Graum Sah Gurave Namah.'),
('REMEDYMANTRA', 'Saturn', 'Chant the beej mantra of Saturn, your ascendant lord, 108 times on Saturdays: Om Praam Preem Praum Sah Shanaischaraya Namah.');

INSERT INTO Career (Category, Head, Val)
SELECT r.Category, s.Sign, r.Val FROM LordRemedy r JOIN SignLord s ON s.Lord = r.Lord
ORDER BY r.rowid, s.rowid;
DROP TABLE SignLord;
DROP TABLE LordRemedy;


-- PLANETPOS: one text for each planet from the Sun to Ketu, each house and each strength, keyed
-- <planet><house><STRONG|WEAK> (e.g. Sun5STRONG), made of a planet, a house and a strength part.
CREATE TEMP TABLE PosPlanet (Planet TEXT, Val TEXT);
CREATE TEMP TABLE PosHouse (House INTEGER, Val TEXT);
CREATE TEMP TABLE PosStrength (Planet TEXT, Strength TEXT, Val TEXT);

INSERT INTO PosPlanet (Planet, Val) VALUES
('Sun', 'The Sun is in the'),
('Mercury', 'Mercury is in the'),
('Venus', 'Venus is in the'),
('Mars', 'Mars is in the'),
('Jupiter', 'Jupiter is in the'),
('Saturn', 'Saturn is in the'),
('Moon', 'The Moon is in the'),
('Rahu', 'Rahu is in the'),
('Ketu', 'Ketu is in the');

INSERT INTO PosHouse (House, Val) VALUES
(1, '1st house: it influences your personality, self-confidence and self-made career.'),
(2, '2nd house: it influences earnings, savings, speech and family business.'),
(3, '3rd house: it influences courage, communication, writing and short journeys.'),
(4, '4th house: it influences property, vehicles, education and peace at work.'),
(5, '5th house: it influences intellect, creativity, teaching and investments.'),
(6, '6th house: it influences service, competition, health care and legal matters.'),
(7, '7th house: it influences partnerships, trade and dealings with the public.'),
(8, '8th house: it influences research, insurance, sudden changes and hidden matters.'),
(9, '9th house: it influences luck, higher learning, mentors and long journeys.'),
(10, '10th house: it directly influences your profession, status and authority.'),
(11, '11th house: it influences income, gains, networks and ambitions.'),
(12, '12th house: it influences foreign lands, expenses, hospitals and work behind the scenes.');

INSERT INTO PosStrength (Planet, Strength, Val) VALUES
('Sun', 'STRONG', 'Being strong, the Sun here gives confidence, leadership and the favour of superiors.'),
('Sun', 'WEAK', 'Being weak, the Sun here can bring clashes of ego and late recognition; humility helps.'),
('Mercury', 'STRONG', 'Being strong, Mercury here gives clever speech, business sense and ease in learning.'),
('Mercury', 'WEAK', 'Being weak, Mercury here can cause indecision or mistakes; check your work twice.'),
('Venus', 'STRONG', 'Being strong, Venus here gives charm, artistic taste and comforts through work.'),
('Venus', 'WEAK', 'Being weak, Venus here can bring laziness or overspending; stay disciplined.'),
('Mars', 'STRONG', 'Being strong, Mars here gives energy, courage and technical skill.'),
('Mars', 'WEAK', 'Being weak, Mars here can bring haste, anger and disputes; act calmly.'),
('Jupiter', 'STRONG', 'Being strong, Jupiter here gives wisdom, good counsel and growth.'),
('Jupiter', 'WEAK', 'Being weak, Jupiter here can delay the support of mentors; stay ethical and keep learning.'),
('Saturn', 'STRONG', 'Being strong, Saturn here gives discipline, endurance and lasting results.'),
('Saturn', 'WEAK', 'Being weak, Saturn here can bring delays and burdens; perseverance is needed.'),
('Moon', 'STRONG', 'Being strong, the Moon here gives popularity, intuition and a calm mind at work.'),
('Moon', 'WEAK', 'Being weak, the Moon here can bring mood swings and frequent changes; seek stability.'),
('Rahu', 'STRONG', 'Being strong, Rahu here gives ambition and success in modern or foreign fields.'),
('Rahu', 'WEAK', 'Being weak, Rahu here can bring confusion or shortcuts that backfire; be honest and careful.'),
('Ketu', 'STRONG', 'Being strong, Ketu here gives insight, technical depth and a gift for research.'),
('Ketu', 'WEAK', 'Being weak, Ketu here can bring detachment or sudden breaks; keep clear goals.');

INSERT INTO Career (Category, Head, Val)
SELECT 'PLANETPOS', p.Planet || h.House || s.Strength, p.Val || ' ' || h.Val || ' ' || s.Val
FROM PosPlanet p CROSS JOIN PosHouse h JOIN PosStrength s ON s.Planet = p.Planet
ORDER BY p.rowid, h.House, s.rowid;
DROP TABLE PosPlanet;
DROP TABLE PosHouse;
DROP TABLE PosStrength;


-- Caryear: the career page.

INSERT INTO Caryear (Category, Head, Val) VALUES
('INTRO', 'CAREER', 'Your career is read from the 10th house, its lord, the planets that influence it and your Dashamsha (D10) chart, together with the 2nd and 11th houses of income and gains. The pages that follow describe the yogas in your chart, your strengths, the fields that suit you best and remedies that support your professional growth.');
