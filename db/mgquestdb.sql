-- Schema and seed rows of the mgquestdb database (global.questDBconn_str), SQLite.
-- Loaded by stubs/SqlClient.cs when the database file does not exist yet.
-- quest1_*: four-answer quiz (vargame_cl), rightanswer is the number (1-4) of the right answer column.
-- quest2_*: number questions (datagame_cl), rightanswer is a whole number above 0 of at most 7 digits.
-- The tables of another language than "en" carry engid, the id of the same question in the _eng table.

CREATE TABLE quest1_eng (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    question TEXT NOT NULL,
    answer1 TEXT NOT NULL,
    answer2 TEXT NOT NULL,
    answer3 TEXT NOT NULL,
    answer4 TEXT NOT NULL,
    rightanswer INTEGER NOT NULL
);

CREATE TABLE quest2_eng (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    question TEXT NOT NULL,
    rightanswer INTEGER NOT NULL
);

CREATE TABLE quest1_ru (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    engid INTEGER NOT NULL,
    question TEXT NOT NULL,
    answer1 TEXT NOT NULL,
    answer2 TEXT NOT NULL,
    answer3 TEXT NOT NULL,
    answer4 TEXT NOT NULL,
    rightanswer INTEGER NOT NULL
);

CREATE TABLE quest2_ru (
    id INTEGER PRIMARY KEY AUTOINCREMENT,
    engid INTEGER NOT NULL,
    question TEXT NOT NULL,
    rightanswer INTEGER NOT NULL
);

INSERT INTO quest1_eng (id, question, answer1, answer2, answer3, answer4, rightanswer) VALUES (1, 'Which planet is closest to the Sun?', 'Venus', 'Mercury', 'Mars', 'Earth', 2);
INSERT INTO quest1_eng (id, question, answer1, answer2, answer3, answer4, rightanswer) VALUES (2, 'What is the largest ocean on Earth?', 'Pacific', 'Atlantic', 'Indian', 'Arctic', 1);
INSERT INTO quest1_eng (id, question, answer1, answer2, answer3, answer4, rightanswer) VALUES (3, 'How many legs does a spider have?', 'Six', 'Ten', 'Eight', 'Twelve', 3);
INSERT INTO quest1_eng (id, question, answer1, answer2, answer3, answer4, rightanswer) VALUES (4, 'Which gas do plants take in from the air?', 'Oxygen', 'Nitrogen', 'Helium', 'Carbon dioxide', 4);
INSERT INTO quest1_eng (id, question, answer1, answer2, answer3, answer4, rightanswer) VALUES (5, 'What is the capital of Japan?', 'Kyoto', 'Osaka', 'Tokyo', 'Nagoya', 3);
INSERT INTO quest1_eng (id, question, answer1, answer2, answer3, answer4, rightanswer) VALUES (6, 'What is frozen water called?', 'Ice', 'Steam', 'Dew', 'Fog', 1);
INSERT INTO quest1_eng (id, question, answer1, answer2, answer3, answer4, rightanswer) VALUES (7, 'Which animal is the largest on Earth?', 'Elephant', 'Blue whale', 'Giraffe', 'Great white shark', 2);
INSERT INTO quest1_eng (id, question, answer1, answer2, answer3, answer4, rightanswer) VALUES (8, 'How many colours are in a rainbow?', 'Five', 'Six', 'Eight', 'Seven', 4);

INSERT INTO quest1_ru (engid, question, answer1, answer2, answer3, answer4, rightanswer) VALUES (1, 'Какая планета ближе всего к Солнцу?', 'Венера', 'Меркурий', 'Марс', 'Земля', 2);
INSERT INTO quest1_ru (engid, question, answer1, answer2, answer3, answer4, rightanswer) VALUES (2, 'Какой океан на Земле самый большой?', 'Тихий', 'Атлантический', 'Индийский', 'Северный Ледовитый', 1);
INSERT INTO quest1_ru (engid, question, answer1, answer2, answer3, answer4, rightanswer) VALUES (3, 'Сколько ног у паука?', 'Шесть', 'Десять', 'Восемь', 'Двенадцать', 3);
INSERT INTO quest1_ru (engid, question, answer1, answer2, answer3, answer4, rightanswer) VALUES (4, 'Какой газ растения берут из воздуха?', 'Кислород', 'Азот', 'Гелий', 'Углекислый газ', 4);
INSERT INTO quest1_ru (engid, question, answer1, answer2, answer3, answer4, rightanswer) VALUES (5, 'Какая столица у Японии?', 'Киото', 'Осака', 'Токио', 'Нагоя', 3);
INSERT INTO quest1_ru (engid, question, answer1, answer2, answer3, answer4, rightanswer) VALUES (6, 'Как называется замёрзшая вода?', 'Лёд', 'Пар', 'Роса', 'Туман', 1);
INSERT INTO quest1_ru (engid, question, answer1, answer2, answer3, answer4, rightanswer) VALUES (7, 'Какое животное самое большое на Земле?', 'Слон', 'Синий кит', 'Жираф', 'Белая акула', 2);
INSERT INTO quest1_ru (engid, question, answer1, answer2, answer3, answer4, rightanswer) VALUES (8, 'Сколько цветов в радуге?', 'Пять', 'Шесть', 'Восемь', 'Семь', 4);

INSERT INTO quest2_eng (id, question, rightanswer) VALUES (1, 'In what year did people first land on the Moon?', 1969);
INSERT INTO quest2_eng (id, question, rightanswer) VALUES (2, 'How many days are there in a leap year?', 366);
INSERT INTO quest2_eng (id, question, rightanswer) VALUES (3, 'At how many degrees Celsius does water boil at sea level?', 100);
INSERT INTO quest2_eng (id, question, rightanswer) VALUES (4, 'How many minutes are there in a day?', 1440);
INSERT INTO quest2_eng (id, question, rightanswer) VALUES (5, 'How tall is Mount Everest, in metres?', 8849);
INSERT INTO quest2_eng (id, question, rightanswer) VALUES (6, 'In what year did the Second World War end?', 1945);
INSERT INTO quest2_eng (id, question, rightanswer) VALUES (7, 'How many squares are there on a chessboard?', 64);
INSERT INTO quest2_eng (id, question, rightanswer) VALUES (8, 'How many seconds are there in a week?', 604800);

INSERT INTO quest2_ru (engid, question, rightanswer) VALUES (1, 'В каком году люди впервые высадились на Луну?', 1969);
INSERT INTO quest2_ru (engid, question, rightanswer) VALUES (2, 'Сколько дней в високосном году?', 366);
INSERT INTO quest2_ru (engid, question, rightanswer) VALUES (3, 'При скольких градусах Цельсия кипит вода на уровне моря?', 100);
INSERT INTO quest2_ru (engid, question, rightanswer) VALUES (4, 'Сколько минут в сутках?', 1440);
INSERT INTO quest2_ru (engid, question, rightanswer) VALUES (5, 'Какова высота Эвереста в метрах?', 8849);
INSERT INTO quest2_ru (engid, question, rightanswer) VALUES (6, 'В каком году закончилась Вторая мировая война?', 1945);
INSERT INTO quest2_ru (engid, question, rightanswer) VALUES (7, 'Сколько клеток на шахматной доске?', 64);
INSERT INTO quest2_ru (engid, question, rightanswer) VALUES (8, 'Сколько секунд в неделе?', 604800);
