/*
 * Builds the outgoing comma-delimited payment file from the payments held in the inherited
 * ContaCorrente. CrieListaDeRegistros assembles the rows in the order the file needs. First comes
 * one header stamped with the current local time, then one detail per payment whose modality is in
 * the allowed set, then a trailer totalling those details. CrieEngineDeGeracaoDoArquivo supplies
 * the FileHelpers engine that writes each row with the layout of its own record type.
 * ContaCorrente, its ListaDePagamentos and its Sacado are read without null checks, so they must
 * be set before generation.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Manipuladores;
using MeldeVel.Infra.Arquivos.Pagamento.BancoJPMorgan.EstadosUnidos.Pag_Csv.Registros;
using MeldeVel.Infra.Arquivos.Pagamento.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoJPMorgan.EstadosUnidos.Pag_Csv
{
    public class RemessaBancoJPMorganEuaPagCsv : BaseGeradorDeArquivoDeRemessa
    {
        #region regras negociais

        /// <summary>
        /// These fixed values are copied into the header or into every detail row; none of them is
        /// taken from the payment.
        /// </summary>
        private const string versaoPadraoArquivo = "1";
        private const string metodoTransferenciaEua = "BOOKTX";
        private const string codigoSwiftJpMorgan = "CHASDEFX";
        private const string moedaEstadosUnidos = "USD";
        private const string identificadorDeConta = "ACCT";

        #endregion regras negociais

        public RemessaBancoJPMorganEuaPagCsv()
        {
            LayoutBancario = new BancoJPMorganEuaPagCsvLayout();
        }

        /// <summary>
        /// No record selector is passed, because when writing the engine takes each row's layout
        /// from the object's type; only these three types can appear in the list.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine
            (
                typeof(BancoJPMorganEuaPagCsvHeader),
                typeof(BancoJPMorganEuaPagCsvDetalhe),
                typeof(BancoJPMorganEuaPagCsvTrailer)
            );
        }

        protected override IEnumerable CrieListaDeRegistros()
        {
            List<object> listaDeRegistro = new();


            BancoJPMorganEuaPagCsvHeader registroHeader = ObterRegistroHeader();
            listaDeRegistro.Add(registroHeader);

            AdicioneDetalhe(listaDeRegistro);

            // The trailer is built before it is added because AdicioneTrailer counts the list as
            // it stands, so the count covers the header and the details but not the trailer
            // itself. With three payments it reads 4; with none it reads 1 and the total is 0.
            BancoJPMorganEuaPagCsvTrailer registroTrailer = AdicioneTrailer(listaDeRegistro);
            listaDeRegistro.Add(registroTrailer);

            return listaDeRegistro;
        }

        private BancoJPMorganEuaPagCsvHeader ObterRegistroHeader()
        {
            // The current local time is turned into text with yyyyMMddHHmmss and parsed back with
            // the same format, so DataArquivo keeps only what that text holds, down to whole
            // seconds.
            string dataEHoraDaRemessa = DateTime.Now.ConverteDataParaString("yyyyMMddHHmmss").Replace(".", "").Replace("T", "");
            BancoJPMorganEuaPagCsvHeader registroHeader = new()
            {
                DataArquivo = dataEHoraDaRemessa.ConverteStringParaData("yyyyMMddHHmmss"),
                Versao = versaoPadraoArquivo
            };

            return registroHeader;
        }

        private void AdicioneDetalhe(List<object> listaDeRegistro)
        {
            // Only these modalities go into this file; payments with any other modality are left
            // out without notice.
            var modalidadesDePagamentoPermitidasNesseArquivo = new EnumModalidadesDePagamentoGenerico[]
            {
                EnumModalidadesDePagamentoGenerico.TedCip,
                EnumModalidadesDePagamentoGenerico.TedStr,
                EnumModalidadesDePagamentoGenerico.CreditoEmContaPoupanca,
                EnumModalidadesDePagamentoGenerico.CreditoEmContaCorrente,
                EnumModalidadesDePagamentoGenerico.PixTransferenciaOutroBanco,
                EnumModalidadesDePagamentoGenerico.PixTransferenciaProprioBanco,
                EnumModalidadesDePagamentoGenerico.DocCompe                
            };

            List<TransacaoDePagamento> transacoesDePagamentoNoLayout = FiltrarModalidadeDeTransacoesDePagamento(modalidadesDePagamentoPermitidasNesseArquivo);

            int sequencialDetalhe = 0;
            // When no payment matches, no detail rows are added and the file holds just the header
            // and the trailer.
            bool existemTransacoes = transacoesDePagamentoNoLayout?.Any() ?? false;
            if (!existemTransacoes)
                return;


            // Grouping by modality and payment type only reorders the rows: groups come in the
            // order they first appear, and each keeps its inner order. For example, payments A
            // TedCip, B PixTransferenciaOutroBanco and C TedCip, all with the same
            // TipoDePagamento, are written A, C, B.
            var ordenar = from c in transacoesDePagamentoNoLayout
                          group c by new { c.ModalidadeDePagamento, c.TipoDePagamento } into grupo
                          select grupo;

            foreach (var itemDeTransacoes in ordenar)
            {
                var listDeTransacoes = itemDeTransacoes.ToList();

                foreach (var transacoesDePagamento in listDeTransacoes)
                {
                    sequencialDetalhe++;

                    var registroDetalhe = ObterRegistroDetalhe(sequencialDetalhe, transacoesDePagamento);
                    listaDeRegistro.Add(registroDetalhe);
                }
            }
        }

        private BancoJPMorganEuaPagCsvDetalhe ObterRegistroDetalhe(int sequencialDetalhe, TransacaoDePagamento transacaoDePagamento)
        {
            // Beneficiary data comes from the payment's Cedente and ContaFavorecido, which are
            // dereferenced directly and must be set; the account number fills both NumeroConta and
            // ContaBeneficiario. Text passes through MaxLength with per-column limits, and the
            // address lines also pass through RemovaAcentos, while the name does not.
            // CidadeUfCodigoPostal joins city, Uf and Cep with no separator before the limit of 32
            // applies. EmNomeDe repeats the Sacado name of this ContaCorrente on every row.
            BancoJPMorganEuaPagCsvDetalhe registroDetalhe = new()
            {
                Metodo = metodoTransferenciaEua,
                CodigoSwiftBanco = codigoSwiftJpMorgan,
                NumeroConta = transacaoDePagamento.ContaFavorecido.NumeroDaConta,
                Moeda = moedaEstadosUnidos,
                ValorTransacao = transacaoDePagamento.ValorDoDocumento,
                DataTransacao = transacaoDePagamento.DataDePagamento,
                CodigoBancoEConta = identificadorDeConta,
                ContaBeneficiario = transacaoDePagamento.ContaFavorecido.NumeroDaConta,
                NomeBeneficiario = transacaoDePagamento.Cedente.Nome.MaxLength(35),
                EnderecoBeneficiario = transacaoDePagamento.Cedente.Endereco.RemovaAcentos().MaxLength(35),
                ComplementoEndereco = transacaoDePagamento.Cedente.ComplementoDoEndereco.RemovaAcentos().MaxLength(35),
                CidadeUfCodigoPostal = (transacaoDePagamento.Cedente.Cidade.RemovaAcentos() + transacaoDePagamento.Cedente.Uf + transacaoDePagamento.Cedente.Cep.RemovaSimbolos()).MaxLength(32),
                IsoAlpha2Pais = "US",
                Referencias = transacaoDePagamento.SeuNumero.MaxLength(16),
                ReferenciasInternas = transacaoDePagamento.Observacoes.MaxLength(16),
                EmNomeDe = this.ContaCorrente.Sacado.Nome.MaxLength(30),
                emailBeneficiario = transacaoDePagamento.Cedente.EnderecoDeEmail.MaxLength(60)
            };

            return registroDetalhe;
        }

        private BancoJPMorganEuaPagCsvTrailer AdicioneTrailer(List<object> listaDeRegistro)
        {
            // OfType keeps only detail rows, so the header already in the list adds nothing to the
            // total.
            decimal valoresEmDetalhes = listaDeRegistro.OfType<BancoJPMorganEuaPagCsvDetalhe>().Sum(x => x.ValorTransacao);
            var numeroTotalDeRegistros = listaDeRegistro.Count();
            BancoJPMorganEuaPagCsvTrailer registroTrailer = new()
            {
                NumeroTotalDeRegistros = numeroTotalDeRegistros.ToString(),
                ValorTotalDasTransacoes = valoresEmDetalhes
            };

            return registroTrailer;
        }

        private List<TransacaoDePagamento> FiltrarModalidadeDeTransacoesDePagamento(EnumModalidadesDePagamentoGenerico[] transacoesDesseRegistro)
        {
            // Keeps the order of ListaDePagamentos, and Contains checks each payment's modality
            // against the allowed array.
            return this.ContaCorrente.ListaDePagamentos.Where(c => transacoesDesseRegistro.Contains(c.ModalidadeDePagamento)).ToList();
        }
    }
}
