/*
 * Data-only classes that mirror the JSON of a version 14 credit-report API and have no behaviour
 * of their own. A successful reply goes into RetornoSucessoSerasaApiV14, whose reports list holds
 * Report objects. Each Report branches into registration, identification, partner and director,
 * negative-data, facts and score sections. Most negative and legal sections pair a list of single
 * occurrences with a Summary of the same shape, so items and totals sit side by side. Failures are
 * read into RetornoErroSerasaApiV14 and tokens into TokenSerasaV14. Every member is a public
 * read-write auto-property, so anything left unset stays null, 0 or false.
 */
using System.Collections.Generic;

namespace MeldeVel.Infra.Arquivos.AdministracoesDeCredito.OnlineApis.Serasa.V14
{
    /// <summary>
    /// The error text can sit in two places: code and message at the top level, or faultstring and
    /// detail.errorcode under fault.
    /// </summary>
    public class RetornoErroSerasaApiV14
    {
        public string code { get; set; }
        public string message { get; set; }
        /// <summary>
        /// Uses PascalCase, unlike the lowercase JSON-shaped members beside it; these classes never
        /// assign it, so it stays false until set.
        /// </summary>
        public bool ErroToken { get; set; }
        public Fault fault { get; set; }
    }

    public class Detail
    {
        public string errorcode { get; set; }
    }

    public class Fault
    {
        public string faultstring { get; set; }
        public Detail detail { get; set; }
    }

    /// <summary>
    /// Root object for a successful reply.
    /// </summary>
    public class RetornoSucessoSerasaApiV14
    {
        /// <summary>
        /// One entry per returned report; if the key is absent the list stays null rather than
        /// empty.
        /// </summary>
        public List<Report> reports { get; set; }

        /// <summary>
        /// Its only member is the complete shareholder report, QsaCompleteReport.
        /// </summary>
        public OptionalFeatures optionalFeatures { get; set; }

        /// <summary>
        /// Uses PascalCase like ErroToken; these classes never assign it, so it stays null until
        /// set.
        /// </summary>
        public string JsonRetorno { get; set; }
    }

    /// <summary>
    /// Shared by IdentificationReport and Partner. zipCode is a string, so leading zeros survive.
    /// </summary>
    public class Address
    {
        public string addressLine { get; set; }
        public string zipCode { get; set; }
        public string district { get; set; }
        public string city { get; set; }
        public string state { get; set; }
    }

    /// <summary>
    /// Pairs single bankruptcy events with their Summary totals.
    /// </summary>
    public class Bankrupts
    {
        public List<BankruptsResponse> bankruptsResponse { get; set; }
        public Summary summary { get; set; }
    }

    public class BankruptsResponse
    {
        public string eventDate { get; set; }
        public string origin { get; set; }
        public string city { get; set; }
        public string state { get; set; }
        public string varaCourt { get; set; }
        public string eventType { get; set; }
    }

    public class Check
    {
        public List<CheckResponse> checkResponse { get; set; }
        public Summary summary { get; set; }
    }

    /// <summary>
    /// alinea, bankAgencyId and checkCount are ints, so a leading zero in an agency id is lost,
    /// while checkNumber as a string keeps it.
    /// </summary>
    public class CheckResponse
    {
        public string occurrenceDate { get; set; }
        public int alinea { get; set; }
        public string bankName { get; set; }
        public int bankAgencyId { get; set; }
        public string checkNumber { get; set; }
        public int checkCount { get; set; }
        public string city { get; set; }
        public string federalUnit { get; set; }
    }

    /// <summary>
    /// Collection records, again split into single items plus a Summary.
    /// </summary>
    public class CollectionRecords
    {
        public List<CollectionRecordsResponse> collectionRecordsResponse { get; set; }
        public Summary summary { get; set; }
    }

    public class CollectionRecordsResponse
    {
        public string occurrenceDate { get; set; }
        public string legalNatureId { get; set; }
        public string legalNature { get; set; }
        public string contractId { get; set; }
        /// <summary>
        /// Monetary amounts here and in the other response types are decimal, so cents stay exact
        /// instead of picking up binary floating-point rounding.
        /// </summary>
        public decimal amount { get; set; }
        public string city { get; set; }
        public string federalUnit { get; set; }
        public bool principal { get; set; }
        public string debtMode { get; set; }
    }

    /// <summary>
    /// Company capital data under QSAReport; ShareCapital under QsaCompleteReport holds similar
    /// values in a separate shape.
    /// </summary>
    public class CompanyData
    {
        public decimal socialCapitalValue { get; set; }
        public decimal accomplishedValue { get; set; }
        public string informationUpdateDate { get; set; }
        public string countryOrigin { get; set; }
        public string controlType { get; set; }
        public string nature { get; set; }
    }

    /// <summary>
    /// Carries only a type label and a Summary with no item list; it appears per partner in
    /// Partner.debts.
    /// </summary>
    public class Debt
    {
        public string debtType { get; set; }
        public Summary summary { get; set; }
    }

    public class DirectorCompleteReport
    {
        public List<DirectorsList> directorsList { get; set; }
    }

    /// <summary>
    /// Each director entry keeps dates as strings, so no date parsing happens at this layer.
    /// </summary>
    public class DirectorsList
    {
        public string documentType { get; set; }
        public string documentId { get; set; }
        public string name { get; set; }
        public string role { get; set; }
        public string sinceDate { get; set; }
        public string nationality { get; set; }
        public bool restrictionSign { get; set; }
        public bool documentConsistency { get; set; }
        public string informationUpdateDate { get; set; }
    }

    /// <summary>
    /// Groups judgement filings, bankruptcies and the history of earlier inquiries about the
    /// company.
    /// </summary>
    public class Facts
    {
        public JudgementFilings judgementFilings { get; set; }
        public Bankrupts bankrupts { get; set; }
        public InquiryCompanyResponse inquiryCompanyResponse { get; set; }
    }

    /// <summary>
    /// One dated entry in Quantity.historical with its occurrence count.
    /// </summary>
    public class Historical
    {
        public string inquiryDate { get; set; }
        public int occurrences { get; set; }
    }

    /// <summary>
    /// Company identification data. Nearly all fields, including dates and codes, are strings; only
    /// numberEmployees, importPurchases and exportSales are numeric, and an absent value there
    /// reads as 0.
    /// </summary>
    public class IdentificationReport
    {
        public string updateDate { get; set; }
        public string documentNumber { get; set; }
        public string statusRegistration { get; set; }
        public string companyName { get; set; }
        public string companyAlias { get; set; }
        public Address address { get; set; }
        public Phone phone { get; set; }
        public string companyUrl { get; set; }
        public string partnership { get; set; }
        public string companyRegister { get; set; }
        public string companyRegisterDate { get; set; }
        public string companyFoundation { get; set; }
        public int numberEmployees { get; set; }
        public string taxOption { get; set; }
        public string stateRegistration { get; set; }
        public string economicActivity { get; set; }
        public decimal importPurchases { get; set; }
        public decimal exportSales { get; set; }
        public string cnae { get; set; }
        public string serasaActiveCode { get; set; }
        public string branchOffices { get; set; }
        public string nireNumber { get; set; }
        /// <summary>
        /// Earlier names of the company, each with its date.
        /// </summary>
        public List<PredecessorList> predecessorList { get; set; }
        public string legalNatureCode { get; set; }
    }

    /// <summary>
    /// results lists the single inquiries, and quantity gives the current count plus a per-date
    /// history.
    /// </summary>
    public class InquiryCompanyResponse
    {
        public List<Result> results { get; set; }
        public Quantity quantity { get; set; }
    }

    public class JudgementFilings
    {
        public List<JudgementFilingsResponse> judgementFilingsResponse { get; set; }
        public Summary summary { get; set; }
    }

    public class JudgementFilingsResponse
    {
        public string occurrenceDate { get; set; }
        public string legalNatureId { get; set; }
        public string legalNature { get; set; }
        public decimal amount { get; set; }
        public string distributor { get; set; }
        public string civilCourt { get; set; }
        public string city { get; set; }
        public string state { get; set; }
        public bool principal { get; set; }
    }

    /// <summary>
    /// Bundles five negative-record sections, each with its own item type and a shared Summary
    /// shape.
    /// </summary>
    public class NegativeData
    {
        public Pefin pefin { get; set; }
        public Refin refin { get; set; }
        public CollectionRecords collectionRecords { get; set; }
        public Check check { get; set; }
        public Notary notary { get; set; }
    }

    public class Notary
    {
        public List<NotaryResponse> notaryResponse { get; set; }
        public Summary summary { get; set; }
    }

    public class NotaryResponse
    {
        public string occurrenceDate { get; set; }
        public decimal amount { get; set; }
        public string officeNumber { get; set; }
        public string city { get; set; }
        public string federalUnit { get; set; }
    }

    public class OptionalFeatures
    {
        public QsaCompleteReport qsaCompleteReport { get; set; }
    }

    /// <summary>
    /// Partner belongs to the optional QsaCompleteReport, while PartnersList belongs to QSAReport
    /// inside Report; the two shapes differ and are not interchangeable. The document is split
    /// across document, documentDigit, documentSequence and documentBranch.
    /// </summary>
    public class Partner
    {
        public string kindPerson { get; set; }
        public string document { get; set; }
        public string documentDigit { get; set; }
        public string documentSequence { get; set; }
        public string name { get; set; }
        public string entryDate { get; set; }
        public string nationality { get; set; }
        /// <summary>
        /// Percentages are decimal, so fractional shares are kept exactly.
        /// </summary>
        public decimal percentageVotingCapital { get; set; }
        public decimal percentageCapital { get; set; }
        public bool restrictionIndicator { get; set; }
        public string relationship { get; set; }
        public Address address { get; set; }
        public Phone phone { get; set; }
        /// <summary>
        /// Per-partner debts, each a Debt with a type and a Summary.
        /// </summary>
        public List<Debt> debts { get; set; }
        public string documentBranch { get; set; }
        public string foundationDate { get; set; }
    }
    public class PartnerCompleteReport
    {
        public List<PartnersList> partnersList { get; set; }
    }
    /// <summary>
    /// Partner entry of QSAReport, with capital values as decimals rather than percentages.
    /// </summary>
    public class PartnersList
    {
        public string documentType { get; set; }
        public string documentId { get; set; }
        public string nationality { get; set; }
        public bool restrictionSign { get; set; }
        public bool documentConsistency { get; set; }
        public decimal capitalTotalValue { get; set; }
        public decimal capitalVoterValue { get; set; }
        public string name { get; set; }
        public string sinceDate { get; set; }
    }

    public class Pefin
    {
            public List<PefinResponse> pefinResponse { get; set; }
            public Summary summary { get; set; }
    }

    /// <summary>
    /// Refin items have the same fields except federalUnit, which RefinResponse does not carry.
    /// </summary>
    public class PefinResponse
    {
        public string occurrenceDate { get; set; }
        public string legalNatureId { get; set; }
        public string legalNature { get; set; }
        public string contractId { get; set; }
        public string creditorName { get; set; }
        public decimal amount { get; set; }
        public string federalUnit { get; set; }
        public bool principal { get; set; }
    }

    /// <summary>
    /// Area code and number stay strings, so formatting and leading zeros are kept.
    /// </summary>
    public class Phone
    {
        public string areaCode { get; set; }
        public string phoneNumber { get; set; }
    }

    public class PredecessorList
    {
        public string predecessorName { get; set; }
        public string predecessorDate { get; set; }
    }

    public class QsaCompleteReport
    {
        public ShareCapital shareCapital { get; set; }
        public List<Partner> partners { get; set; }
    }

    /// <summary>
    /// Report exposes this through a property also named QSAReport, in uppercase, unlike its
    /// lowercase siblings.
    /// </summary>
    public class QSAReport
    {
        public CompanyData companyData { get; set; }
        public PartnerCompleteReport partnerCompleteReport { get; set; }
        public DirectorCompleteReport directorCompleteReport { get; set; }
    }

    /// <summary>
    /// actual is the current inquiry count; historical breaks earlier counts down by date.
    /// </summary>
    public class Quantity
    {
        public int actual { get; set; }
        public List<Historical> historical { get; set; }
    }

    public class Refin
    {
        public List<RefinResponse> refinResponse { get; set; }
        public Summary summary { get; set; }
    }

    public class RefinResponse
    {
        public string occurrenceDate { get; set; }
        public string legalNatureId { get; set; }
        public string legalNature { get; set; }
        public string contractId { get; set; }
        public string creditorName { get; set; }
        public decimal amount { get; set; }
        public bool principal { get; set; }
    }

    /// <summary>
    /// reportName tells which report this is; any section missing from the JSON stays null, so
    /// readers must null-check each one.
    /// </summary>
    public class Report
    {
        public string reportName { get; set; }
        public Registration registration { get; set; }
        public IdentificationReport identificationReport { get; set; }
        public QSAReport QSAReport { get; set; }
        public NegativeData negativeData { get; set; }
        public Facts facts { get; set; }
        public Score score { get; set; }
    }

    /// <summary>
    /// Personal registration data; birthDate and statusDate are plain strings.
    /// </summary>
    public class Registration
    {
        public string consumerName { get; set; }
        public string motherName { get; set; }
        public string birthDate { get; set; }
        public string statusRegistration { get; set; }
        public string statusDate { get; set; }
    }

    /// <summary>
    /// One earlier inquiry: its date, the inquiring company's document and a day count as an int.
    /// </summary>
    public class Result
    {
        public string occurrenceDate { get; set; }
        public string companyDocumentId { get; set; }
        public int daysQuantity { get; set; }
    }

    /// <summary>
    /// score is an int and defaults to 0 if absent, while defaultRate is text, so it must be parsed
    /// before any arithmetic.
    /// </summary>
    public class Score
    {
        public int score { get; set; }
        public string scoreModel { get; set; }
        public string defaultRate { get; set; }
        public string message { get; set; }
    }

    public class ShareCapital
    {
        public decimal capitalValue { get; set; }
        public decimal realizedCapitalValue { get; set; }
        public string origin { get; set; }
        public string nature { get; set; }
        public string updateDate { get; set; }
    }

    /// <summary>
    /// Shared totals shape, used by Bankrupts, Check, CollectionRecords, Debt, JudgementFilings,
    /// Notary, Pefin and Refin. count and balance are numeric; first and last occurrence are
    /// strings.
    /// </summary>
    public class Summary
    {
        public string firstOccurrence { get; set; }
        public string lastOccurrence { get; set; }
        public int count { get; set; }
        public decimal balance { get; set; }
    }

    /// <summary>
    /// Token reply: accessToken with its tokenType and scope.
    /// </summary>
    public class TokenSerasaV14
    {
        public string accessToken { get; set; }
        public string tokenType { get; set; }
        /// <summary>
        /// Lifetime as an int; it is not turned into a date here, so any expiry time has to be
        /// worked out by the caller.
        /// </summary>
        public int expiresIn { get; set; }
        public string scope { get; set; }
    }
}
