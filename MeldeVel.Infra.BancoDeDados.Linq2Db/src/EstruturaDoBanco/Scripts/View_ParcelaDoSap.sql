-- The supplier instalments open in SAP (journal lines of suppliers with an open balance), in the plainest form: no
-- job reads this view any more (TodasAsParcelas builds the open instalments itself). Written for the migrations that
-- create and recreate it (the first commit holds none of their scripts); one text for HANA and SQL Server.
CREATE VIEW "IV_IB_View_ParcelaDoSap" AS
SELECT
    T0."TransId" AS "NumeroInterno",
    T0."Line_ID" AS "NumeroDaParcela",
    T0."TransType" AS "CodigoDoTipoDeDocumento",
    T0."ShortName" AS "CodigoFornecedor",
    T2."CardName" AS "NomeFornecedor",
    T0."RefDate" AS "DataLancamento",
    T0."DueDate" AS "DataVencimento",
    ABS(T0."Credit" - T0."Debit") AS "ValorParcela",
    T0."BalDueCred" - T0."BalDueDeb" AS "SaldoParcela",
    T0."BPLId" AS "CodigoDaFilial"
FROM "JDT1" T0
INNER JOIN "OCRD" T2 ON T2."CardCode" = T0."ShortName"
WHERE T2."CardType" = 'S'
  AND T0."BalDueCred" <> T0."BalDueDeb"
