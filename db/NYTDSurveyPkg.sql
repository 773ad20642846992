-- The database package NYTDSurveyPkg, as PostgreSQL stands in for the Oracle server: its tables,
-- reference rows and procedures (functions called by position by the Oracle client stand-in).
-- Loading this file again starts the database afresh.
SET client_min_messages = warning;
DROP SCHEMA IF EXISTS NYTDSurveyPkg CASCADE;
CREATE SCHEMA NYTDSurveyPkg;
SET search_path = NYTDSurveyPkg;
-- The functions' bodies name the tables unqualified, as the package's procedures do.
ALTER ROLE CURRENT_USER SET search_path = NYTDSurveyPkg, public;

-- follow_up marks a youth of the 19/21 follow-up wave; the others take the survey at 17.
CREATE TABLE youth (
    survey_id varchar(10) PRIMARY KEY,
    birth_date date NOT NULL,
    follow_up boolean NOT NULL DEFAULT false
);

CREATE TABLE completion_code (
    completion_code integer PRIMARY KEY,
    description text NOT NULL
);

CREATE TABLE education_code (
    education_code char(1) PRIMARY KEY,
    description text NOT NULL
);

CREATE TABLE answer_code (
    answer_code varchar(3) PRIMARY KEY,
    description text NOT NULL
);

-- answers lists the question's answer codes in the order they are offered; question 10 has
-- none, its choices are the education codes.
CREATE TABLE question (
    question_code integer PRIMARY KEY,
    question_description text NOT NULL,
    answers varchar(3)[] NOT NULL,
    full_version boolean NOT NULL,
    follow_up_version boolean NOT NULL
);

CREATE TABLE survey (
    youth_id_no varchar(10) PRIMARY KEY REFERENCES youth (survey_id),
    comp_code integer NOT NULL REFERENCES completion_code,
    fname varchar(30), mname varchar(30), lname varchar(30), dob date, gender varchar(1),
    manual_survey_dt date, line1 varchar(60), line2 varchar(60), city varchar(30),
    state_code varchar(2), zip_code varchar(10), home_ph varchar(14), cell_ph varchar(14),
    email varchar(60), fc_county integer, contact_name varchar(60), contact_phone varchar(14),
    contact_email varchar(60), survey_complete_dt date,
    quest1 varchar(3), quest2 varchar(3), quest3 varchar(3), quest4 varchar(3), quest5 varchar(3),
    quest6 varchar(3), quest7 varchar(3), quest8 varchar(3), quest9 varchar(3), edu_code integer,
    quest11 varchar(3), quest12 varchar(3), quest13 varchar(3), quest14 varchar(3),
    quest15 varchar(3), quest16 varchar(3), quest17 varchar(3), quest18 varchar(3),
    quest19 varchar(3), quest20 varchar(3), quest21 varchar(3), quest22 varchar(3),
    quest23 varchar(3), quest24 varchar(3), quest25 varchar(3), quest26 varchar(3)
);

INSERT INTO completion_code VALUES
    (1, 'Took the survey'),
    (2, 'Declined to take the survey'),
    (3, 'Incapacitated'),
    (4, 'Runaway or missing'),
    (5, 'Deceased'),
    (6, 'Incarcerated'),
    (7, 'Could not be located'),
    (8, 'Parent or guardian declined');

INSERT INTO education_code VALUES
    ('1', 'High school diploma or GED'),
    ('2', 'Vocational certificate'),
    ('3', 'Vocational license'),
    ('4', 'Associate degree'),
    ('5', 'Bachelor''s degree'),
    ('6', 'A degree higher than a bachelor''s'),
    ('7', 'None of these'),
    ('8', 'I decline to answer');

INSERT INTO answer_code VALUES
    ('Y', 'Yes'), ('N', 'No'), ('DK', 'I don''t know'), ('N2', 'No'), ('DK2', 'I don''t know'),
    ('D', 'I decline to answer');

INSERT INTO question VALUES
    (1, 'Are you now employed full time (35 hours a week or more)?', '{Y,N,D}', true, true),
    (2, 'Are you now employed part time?', '{Y,N,D}', true, true),
    (3, 'In the past year, have you finished an apprenticeship, internship or other on-the-job training?', '{Y,N,D}', true, true),
    (4, 'Do you receive social security payments (SSI or SSDI) for yourself?', '{Y,N,D}', true, true),
    (5, 'Do you now use a scholarship, voucher or grant to pay for school or training?', '{Y,N,D}', true, true),
    (6, 'Do you now receive ongoing cash help from the government?', '{Y,N,D}', true, true),
    (7, 'Do you now receive food stamps or other food help from the government?', '{Y,N,D}', true, true),
    (8, 'Do you now receive help from the government to pay for housing?', '{Y,N,D}', true, true),
    (9, 'Do you now receive any other money to pay for your living expenses?', '{Y,N,D}', true, true),
    (10, 'What is the highest level of school you have finished?', '{}', true, true),
    (11, 'Are you now in school or in job training?', '{Y,N,D}', true, true),
    (12, 'Is there an adult in your life you can go to for advice or support?', '{Y,N,D}', true, true),
    (13, 'Have you ever been homeless?', '{Y,N,D}', true, false),
    (14, 'Have you ever been referred for an alcohol or drug assessment or counseling?', '{Y,N,D}', true, false),
    (15, 'Have you ever been held in a jail, prison or juvenile detention facility?', '{Y,N,D}', true, false),
    (16, 'Have you ever given birth to or fathered a child?', '{Y,N,D}', true, false),
    (17, 'Were you married to the child''s other parent when the child was born?', '{Y,N,D}', true, true),
    (18, 'Are you on Medicaid?', '{Y,N,DK,D}', true, true),
    (19, 'Do you have any other health insurance?', '{Y,N2,DK2,D}', true, true),
    (20, 'Does your health insurance pay for medical care?', '{Y,N,DK,D}', true, true),
    (21, 'Does your health insurance pay for mental health care?', '{Y,N,DK,D}', true, true),
    (22, 'Does your health insurance pay for prescription drugs?', '{Y,N,DK,D}', true, true),
    (23, 'In the past two years, have you been homeless?', '{Y,N,D}', false, true),
    (24, 'In the past two years, have you been referred for an alcohol or drug assessment or counseling?', '{Y,N,D}', false, true),
    (25, 'In the past two years, have you been held in a jail, prison or juvenile detention facility?', '{Y,N,D}', false, true),
    (26, 'In the past two years, have you given birth to or fathered a child?', '{Y,N,D}', false, true);

-- o_YN: 'Y' when the ID exists; o_SurveyCompYN: 'Y' when a survey is saved for it, else 'T' for a
-- youth of the follow-up wave, else 'N'.
CREATE FUNCTION CheckSurveyId(i_SurveyNum text, OUT o_YN text, OUT o_SurveyCompYN text) AS $$
    SELECT CASE WHEN y.survey_id IS NULL THEN 'N' ELSE 'Y' END,
           CASE WHEN s.youth_id_no IS NOT NULL THEN 'Y' WHEN y.follow_up THEN 'T' ELSE 'N' END
    FROM (SELECT i_SurveyNum AS id) i
    LEFT JOIN youth y ON y.survey_id = i.id
    LEFT JOIN survey s ON s.youth_id_no = y.survey_id
$$ LANGUAGE sql STABLE;

-- 'Y' when the youth is 17 today.
CREATE FUNCTION chkDateofBirthValid(i_SurveyID text, OUT o_Valid text) AS $$
    SELECT CASE WHEN EXISTS (SELECT 1 FROM youth WHERE survey_id = i_SurveyID
                             AND extract(year FROM age(current_date, birth_date)) = 17)
           THEN 'Y' ELSE 'N' END
$$ LANGUAGE sql STABLE;

-- The reporting period follows from the birth month: October to March '1', April to September
-- '2'; the youth is valid when today lies in that period.
CREATE FUNCTION reporting_period(d date) RETURNS text AS $$
    SELECT CASE WHEN extract(month FROM d) BETWEEN 4 AND 9 THEN '2' ELSE '1' END
$$ LANGUAGE sql IMMUTABLE;

CREATE FUNCTION chkDateofBirthAndSurveryPeriod(i_SurveyID text, OUT o_Valid text, OUT o_RepPeriod text) AS $$
    SELECT CASE WHEN reporting_period(birth_date) = reporting_period(current_date) THEN 'Y' ELSE 'N' END,
           reporting_period(birth_date)
    FROM youth WHERE survey_id = i_SurveyID
$$ LANGUAGE sql STABLE;

CREATE FUNCTION GetCompletionCodes() RETURNS SETOF completion_code AS $$
    SELECT * FROM completion_code ORDER BY completion_code
$$ LANGUAGE sql STABLE;

CREATE FUNCTION GetEducationCodes() RETURNS SETOF education_code AS $$
    SELECT * FROM education_code ORDER BY education_code
$$ LANGUAGE sql STABLE;

-- The questions of the youth's version, one row per answer (question 10: one row, no answer).
CREATE FUNCTION GetQuestionCodes(i_YouthIdNo text)
    RETURNS TABLE (question_code integer, question_description text, answer_code varchar, description text) AS $$
    SELECT q.question_code, q.question_description, a.answer_code, a.description
    FROM youth y
    JOIN question q ON CASE WHEN y.follow_up THEN q.follow_up_version ELSE q.full_version END
    LEFT JOIN LATERAL unnest(q.answers) WITH ORDINALITY AS c (code, n) ON true
    LEFT JOIN answer_code a ON a.answer_code = c.code
    WHERE y.survey_id = i_YouthIdNo
    ORDER BY q.question_code, c.n
$$ LANGUAGE sql STABLE;

-- The save procedures return the database's error text in o_err_msg, NULL on success. Dates come
-- as month/day/year text.
CREATE FUNCTION SaveAnswers(i_YouthIdNo text, i_CompCode integer, i_FName text, i_MName text,
    i_LName text, i_DOB text, i_Gender text, i_ManualSurveyDt text, i_Line1 text, i_Line2 text,
    i_City text, i_StateCode text, i_ZipCode text, i_HomePh text, i_CellPh text, i_Email text,
    i_FCCounty integer, i_ContactName text, i_ContactPhone text, i_ContactEmail text,
    i_SurveyCompleteDt text, i_Quest1 text, i_Quest2 text, i_Quest3 text, i_Quest4 text,
    i_Quest5 text, i_Quest6 text, i_Quest7 text, i_Quest8 text, i_Quest9 text, i_EduCode integer,
    i_Quest11 text, i_Quest12 text, i_Quest13 text, i_Quest14 text, i_Quest15 text,
    i_Quest16 text, i_Quest17 text, i_Quest18 text, i_Quest19 text, i_Quest20 text,
    i_Quest21 text, i_Quest22 text, OUT o_err_msg text) AS $$
BEGIN
    INSERT INTO survey VALUES (i_YouthIdNo, i_CompCode, i_FName, i_MName, i_LName,
        to_date(i_DOB, 'MM/DD/YYYY'), i_Gender, to_date(i_ManualSurveyDt, 'MM/DD/YYYY'), i_Line1,
        i_Line2, i_City, i_StateCode, i_ZipCode, i_HomePh, i_CellPh, i_Email, i_FCCounty,
        i_ContactName, i_ContactPhone, i_ContactEmail, to_date(i_SurveyCompleteDt, 'MM/DD/YYYY'),
        i_Quest1, i_Quest2, i_Quest3, i_Quest4, i_Quest5, i_Quest6, i_Quest7, i_Quest8, i_Quest9,
        i_EduCode, i_Quest11, i_Quest12, i_Quest13, i_Quest14, i_Quest15, i_Quest16, i_Quest17,
        i_Quest18, i_Quest19, i_Quest20, i_Quest21, i_Quest22);
EXCEPTION WHEN OTHERS THEN
    o_err_msg := SQLERRM;
END
$$ LANGUAGE plpgsql;

-- The follow-up version: no questions 13 to 16, and 23 to 26 after 22.
CREATE FUNCTION SaveAnswers19and21(i_YouthIdNo text, i_CompCode integer, i_FName text,
    i_MName text, i_LName text, i_DOB text, i_Gender text, i_ManualSurveyDt text, i_Line1 text,
    i_Line2 text, i_City text, i_StateCode text, i_ZipCode text, i_HomePh text, i_CellPh text,
    i_Email text, i_FCCounty integer, i_ContactName text, i_ContactPhone text,
    i_ContactEmail text, i_SurveyCompleteDt text, i_Quest1 text, i_Quest2 text, i_Quest3 text,
    i_Quest4 text, i_Quest5 text, i_Quest6 text, i_Quest7 text, i_Quest8 text, i_Quest9 text,
    i_EduCode integer, i_Quest11 text, i_Quest12 text, i_Quest17 text, i_Quest18 text,
    i_Quest19 text, i_Quest20 text, i_Quest21 text, i_Quest22 text, i_Quest23 text,
    i_Quest24 text, i_Quest25 text, i_Quest26 text, OUT o_err_msg text) AS $$
BEGIN
    INSERT INTO survey VALUES (i_YouthIdNo, i_CompCode, i_FName, i_MName, i_LName,
        to_date(i_DOB, 'MM/DD/YYYY'), i_Gender, to_date(i_ManualSurveyDt, 'MM/DD/YYYY'), i_Line1,
        i_Line2, i_City, i_StateCode, i_ZipCode, i_HomePh, i_CellPh, i_Email, i_FCCounty,
        i_ContactName, i_ContactPhone, i_ContactEmail, to_date(i_SurveyCompleteDt, 'MM/DD/YYYY'),
        i_Quest1, i_Quest2, i_Quest3, i_Quest4, i_Quest5, i_Quest6, i_Quest7, i_Quest8, i_Quest9,
        i_EduCode, i_Quest11, i_Quest12, NULL, NULL, NULL, NULL, i_Quest17, i_Quest18, i_Quest19,
        i_Quest20, i_Quest21, i_Quest22, i_Quest23, i_Quest24, i_Quest25, i_Quest26);
EXCEPTION WHEN OTHERS THEN
    o_err_msg := SQLERRM;
END
$$ LANGUAGE plpgsql;
