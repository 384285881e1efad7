-- The card receipts of SAP's incoming payments: one row per card instalment (OCRH, whose "AbsId" is the receipt's
-- Id, as _20240416144430 reads it) with its payment (ORCT), card line (RCT3) and card (OCRC), in the plainest form
-- that gives the columns of ComprovanteDeCartaoSap. Written for the migrations that create and recreate the view
-- (the first commit holds none of their scripts); one text for HANA and SQL Server.
CREATE VIEW "IV_IB_View_ComprovanteDeCartaoSap" AS
SELECT
    T0."AbsId" AS "Id",
    T1."DocNum" AS "DocNumero",
    T1."DocEntry" AS "ReceberNum",
    T2."LineID" AS "DocLinha",
    T1."CardCode" AS "CodigoDoParceiro",
    T1."CardName" AS "NomeDoParceiro",
    T2."CreditCard" AS "CodProduto",
    T3."CardName" AS "Produto",
    T3."CardName" AS "Operadora",
    T2."VoucherNum" AS "Comprovante",
    T0."InstNum" AS "Parcela",
    T2."CrTypeCode" AS "FormaDePagamento",
    CASE WHEN T2."NumOfPmnts" > 1 THEN 1 ELSE 0 END AS "Parcelado",
    T2."NumOfPmnts" AS "NumeroDeParcelas",
    T0."InstSum" AS "ValorDaParcela",
    T1."DocDate" AS "DataDoDocumento",
    T2."CreditAcct" AS "ContaContabil",
    CASE WHEN T1."Canceled" = 'Y' THEN 1 ELSE 0 END AS "Cancelado",
    T2."OwnerIdNum" AS "IdCliente",
    T2."OwnerPhone" AS "Telefone",
    CASE WHEN T0."Deposited" = 'Y' THEN 1 ELSE 0 END AS "Baixado",
    COALESCE(T0."DepDate", T0."DueDate") AS "DataDaBaixa",
    COALESCE(T0."DepNum", 0) AS "DocBaixa",
    COALESCE(T1."BPLId", 0) AS "FilialId",
    T1."DocDate" AS "DataTransacaoCartao",
    T1."PrjCode" AS "Projeto",
    T0."InstNum" AS "ParcelaLegado",
    T0."DueDate" AS "DataDeVencimentoSap"
FROM "OCRH" T0
INNER JOIN "ORCT" T1 ON T1."DocEntry" = T0."RctAbs"
INNER JOIN "RCT3" T2 ON T2."DocNum" = T1."DocEntry" AND T2."LineID" = T0."RctLine"
LEFT JOIN "OCRC" T3 ON T3."CreditCard" = T2."CreditCard"
