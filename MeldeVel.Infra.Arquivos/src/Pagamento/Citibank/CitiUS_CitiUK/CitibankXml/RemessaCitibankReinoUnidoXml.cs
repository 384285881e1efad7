/*
 * Writes a Citibank UK payment file as pain.001-style XML, built with LINQ to XML instead of
 * through the FileHelpers records. CorrigirArquivosQuandoNecessario drives it: it filters the
 * account's payments to the transfer modalities and turns each one into a PmtInf element. It then
 * adds these under CstmrCdtTrfInitn together with a group header that counts them, and writes the
 * document over the target file. The engine and record-list overrides only satisfy the base
 * generator. All debtor data comes from the shared ContaCorrente, so that must be set before the
 * file is corrected.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Manipuladores;
using MeldeVel.Infra.Arquivos.Pagamento.Citibank.CitiUS_CitiUK.CitibankXml.Registros;
using MeldeVel.Infra.Arquivos.Pagamento.Enums;
using MeldeVel.Infra.Tipos.Extensoes;


namespace MeldeVel.Infra.Arquivos.Pagamento.Citibank.CitiUS_CitiUK.CitibankXml
{
    public class
        RemessaCitibankReinoUnidoXml : BaseGeradorDeArquivoDeRemessa
    {
        /// <summary>
        /// Fixed values written into every PmtInf: the service level code, the local instrument
        /// code and proprietary code, the payment method, and the debtor agent member id. None of
        /// them depends on the payment.
        /// </summary>
        private const string ValorFixoDoServico = "NURG";
        private const string Instrumento = "CCP";
        private const string CodigoDoInstrumento = "CITI2";
        private const string FormaDePagamentoTransferencia = "TRF";
        private const string mmbIdPadrao = "021000089";
        /// <summary>
        /// Used only to write the xmlns:xsi declaration on the Document root.
        /// </summary>
        private readonly XNamespace _xmlnsXsi = "urn:iso:std:iso:20022:tech:xsd:pain.001.001.03";

        public RemessaCitibankReinoUnidoXml()
        {
            LayoutBancario = new CitiBankReinoUnidoXmlLayout();
        }

        /// <summary>
        /// Registers the header and trailer record types; the XML content does not pass through
        /// this engine.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            var engine = new MultiRecordEngine(typeof(RegistroXmlCitbankUkHeader), typeof(RegistroXmlCitbankUkTrailer));
            return engine;
        }

        /// <summary>
        /// Always returns an empty list, so the engine path yields no records. The payment XML
        /// comes from CorrigirArquivosQuandoNecessario.
        /// </summary>
        protected override System.Collections.IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<object>();
            return listaDeRegistros;
        }

        private void AdicionaRegistros(List<object> listaDeRegistros)
        {
            AdicionaRegistroXml(listaDeRegistros);
        }

        /// <summary>
        /// Rebuilds the content from ContaCorrente and overwrites the file at the given path as
        /// UTF-8, since append is false. If no payment matches the modalities, nothing is added and
        /// the file is left with no records.
        /// </summary>
        public override void CorrigirArquivosQuandoNecessario(string caminhoENomeDoArquivo)
        {
            var listaDeRegistros = new List<object>();
            AdicionaRegistros(listaDeRegistros);
            using var fileStreamWriter = new StreamWriter(caminhoENomeDoArquivo, append: false, encoding: System.Text.Encoding.UTF8);
            // StreamWriter.Write(object) writes each record's text form; the list holds at most
            // one XDocument.
            listaDeRegistros.ForEach(registro => fileStreamWriter.Write(registro));
        }

        /// <summary>
        /// Builds the whole document in one pass. It returns without adding anything when no
        /// payment has one of these modalities.
        /// </summary>
        private void AdicionaRegistroXml(List<object> listaDeRegistros)
        {
            EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro =
            {
                EnumModalidadesDePagamentoGenerico.TedCip, EnumModalidadesDePagamentoGenerico.TedStr,
                EnumModalidadesDePagamentoGenerico.CreditoEmContaPoupanca, EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente,
                EnumModalidadesDePagamentoGenerico.PixTransferenciaOutroBanco,EnumModalidadesDePagamentoGenerico.PixTransferenciaProprioBanco,
                EnumModalidadesDePagamentoGenerico.DocCompe
            };
            var listaDeTransacoesDePagamento = FiltrarModalidadeDeTransacoesDePagamento(transacoesDesseRegistro);
            var listaDeXml = new List<XElement>();
            var totalDePagamentos = new int();
            if (!listaDeTransacoesDePagamento.Any()) return;
            // Grouping only changes the order. Groups follow the first appearance of each modality
            // and type pair and keep the input order inside each group. For example, payments A
            // (TedCip), B (CreditoEmContaCorrente) and C (TedCip) with the same type come out as
            // A, C, B.
            var listaDeTransacoesDePagamentoAgrupadasPorSeuNumero = listaDeTransacoesDePagamento.GroupBy(c => new
                    { c.ModalidadeDePagamento, c.TipoDePagamento })
                .ToList();
            var xDoc = ObterCabecalhoXDocument();
            foreach (var transacaoPorTipo in listaDeTransacoesDePagamentoAgrupadasPorSeuNumero)
            {
                var listaDeTransacaoDePagamentoPorModalidadeETipo = transacaoPorTipo.ToList();

                foreach (var transacaoDePagamento in listaDeTransacaoDePagamentoPorModalidadeETipo)
                {
                    // Counts every emitted payment, so NbOfTxs always equals the number of PmtInf
                    // elements.
                    totalDePagamentos++;
                    var xml = ObtemXml(transacaoDePagamento);
                    listaDeXml.Add(xml);

                }
            }

            // ObterCabecalhoXDocument always creates the root and CstmrCdtTrfInitn, so the null
            // checks never skip the add. GrpHdr goes in before the PmtInf list, which keeps the
            // header first.
            var listaDeTransacoes = xDoc.Root?.Element("CstmrCdtTrfInitn");
            listaDeTransacoes?.Add(
                new XElement("GrpHdr",
                    new XElement("MsgId", ContaCorrente.NumeroDaRemessa),
                    new XElement("CreDtTm", ContaCorrente.DataEHoraDaRemessa.ConverteDataParaString("yyyy-MM-ddTHH:mm:ss")),
                    new XElement("NbOfTxs", totalDePagamentos),
                    new XElement("InitgPty", new XElement("Nm", ContaCorrente.Sacado.Nome))),
                listaDeXml
            );

            listaDeRegistros.Add(xDoc);
        }


        private XDocument ObterCabecalhoXDocument()
        {
            var document = new XDocument(
                new XDeclaration("1.0", "UTF-8", "no"),
                new XElement("Document",
                    new XAttribute(XNamespace.Xmlns + "xsi", _xmlnsXsi.NamespaceName),
                    new XElement("CstmrCdtTrfInitn")
                )
            );
            return document;
        }

        /// <summary>
        /// Builds one self-contained PmtInf per payment, carrying a single CdtTrfTxInf. PmtInfId
        /// and EndToEndId both use SeuNumero, and the debtor name, id and account are repeated from
        /// ContaCorrente in each one.
        /// </summary>
        private XElement ObtemXml(TransacaoDePagamento transacaoDePagamento)
        {
            var currency = new XAttribute("Ccy", transacaoDePagamento.Moeda);
            var pmtInf = new XElement("PmtInf",
                new XElement("PmtInfId", transacaoDePagamento.SeuNumero),
                new XElement("PmtMtd", FormaDePagamentoTransferencia),
                new XElement("PmtTpInf",
                    new XElement("SvcLvl",
                        new XElement("Cd", ValorFixoDoServico)),
                    new XElement("LclInstrm",
                        new XElement("Cd", Instrumento),
                        new XElement("Prtry", CodigoDoInstrumento))),
                new XElement("ReqdExctnDt",
                    transacaoDePagamento.DataDePagamento.ConverteDataParaString("yyyy-MM-dd")),
                new XElement("Dbtr",
                    new XElement("Nm", ContaCorrente.Sacado.Nome),
                    new XElement("Id",
                        new XElement("OrgId",
                            new XElement("Othr",
                                new XElement("Id",
                                    ContaCorrente.Sacado.CnpjCpf.RemovaSimbolos().RemovaEspacos()))))),
                new XElement("DbtrAcct",
                    new XElement("Id",
                        new XElement("Othr",
                            new XElement("Id", ContaCorrente.NumeroDaConta.NumeroDaConta)))),
                new XElement("DbtrAgt",
                    new XElement("FinInstnId",
                        new XElement("ClrSysMmbId",
                            new XElement("MmbId", mmbIdPadrao)))),
                new XElement("CdtTrfTxInf",
                    new XElement("PmtId",
                        new XElement("EndToEndId", transacaoDePagamento.SeuNumero)),
                    new XElement("Amt",
                        new XElement("InstdAmt",
                            currency, FormatarValor(transacaoDePagamento.ValorDoDocumento, 2))),
                    new XElement("CdtrAgt",
                        new XElement("FinInstnId",
                            new XElement("ClrSysMmbId",
                                new XElement("MmbId",
                                    transacaoDePagamento.Cedente.CodigoDeRoteamentoDoBeneficiario)))),
                    new XElement("Cdtr",
                        new XElement("Nm", transacaoDePagamento.Cedente.Nome.MaxLength(16))),
                    new XElement("CdtrAcct",
                        new XElement("Id",
                            new XElement("Othr",
                                new XElement("Id",transacaoDePagamento.ContaFavorecido.NumeroDaConta))),
                        new XElement("Tp",
                            new XElement("Cd",
                                transacaoDePagamento.FinalidadeDocTedTransferenciaPorBanco))),
                    new XElement("RmtInf",
                        new XElement("Ustrd", transacaoDePagamento.Observacoes)))
            );
            return pmtInf;
        }

        /// <summary>
        /// Positive amounts get fixed decimals with a dot, so 1234.5 becomes 1234.50; zero and
        /// negative amounts are written as 0.
        /// </summary>
        private static string FormatarValor(decimal valor, int casasDecimais = 2)
        {
            return valor > 0 ? valor.ToString($"F{casasDecimais}", CultureInfo.InvariantCulture) : 0.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Keeps the payments whose modality is in the given array, preserving the order of
        /// ListaDePagamentos.
        /// </summary>
        private List<TransacaoDePagamento> FiltrarModalidadeDeTransacoesDePagamento(EnumModalidadesDePagamentoGenerico [] transacoesDesseRegistro)
            => ContaCorrente.ListaDePagamentos.Where(c => transacoesDesseRegistro.Any(t => t == c.ModalidadeDePagamento)).ToList();
    }
}
