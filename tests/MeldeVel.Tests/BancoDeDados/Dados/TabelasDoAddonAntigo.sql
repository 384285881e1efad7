-- The older collection module's tables (008, made by DbMeldeVel in the database IntegrationBank) that the company
-- migrations change in place, in their plainest form: the key and the columns the migrations alter.
CREATE TABLE IF NOT EXISTS "IV_IB_CompanyLocal" ("ID" INT NOT NULL PRIMARY KEY, "MessageCustom" VARCHAR(200));
CREATE TABLE IF NOT EXISTS "IV_IB_ReturnBankOcurrence" ("ID" INT NOT NULL PRIMARY KEY, "BillOfExchange" VARCHAR(100));
