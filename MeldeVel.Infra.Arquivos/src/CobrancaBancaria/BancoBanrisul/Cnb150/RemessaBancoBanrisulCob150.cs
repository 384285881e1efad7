/*
 * Builds the records of a Banrisul remittance file whose service is "DEBITO AUTOMATICO". It emits
 * one A header from the billing account's agreement, company name and remittance number, then one
 * E record per billing document, then a Z trailer with the record count and the sum of the E debit
 * values. CrieListaDeRegistros returns the records in that order. CrieEngineDeGeracaoDoArquivo
 * supplies a FileHelpers engine that knows every record type involved.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanrisul.Cnb150.Registros;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBanrisul.Cnb150
{
    public class RemessaBancoBanrisulCob150 : BaseGerarArquivoRemessaCobranca
    {
        /// <summary>
        /// When the account's AcaoRemessa equals this code, every E record gets movement code 1;
        /// for any other action CodigoDoMovimento keeps its default.
        /// </summary>
        private const string CodigoSolicitacaoBaixa = "02";
        private const string DEBITOAUTOMATICO = "DEBITO AUTOMATICO";

        public RemessaBancoBanrisulCob150()
        {
            LayoutBancario = new BancoBanrisulCob150Layout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // No record selector is given, which is enough for writing because each object's own
            // type picks its layout; B and F are registered even though this class only produces
            // A, E and Z.
            var engine = new MultiRecordEngine(typeof(BancoBanrisulCob150SegmentoAHeader),
                typeof(BancoBanrisulCob150SegmentoB),
                typeof(BancoBanrisulCob150SegmentoE),
                typeof(BancoBanrisulCob150SegmentoF),
                typeof(BancoBanrisulCob150SegmentoZTrailer));
            return engine;
        }

        protected override IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<object>();
            // The order is required: the trailer counts the entries already in the list, so the
            // header and all details must be added before it.
            AdicioneHeader(listaDeRegistros);
            AdicioneRegistros(listaDeRegistros);
            AdicioneTrailler(listaDeRegistros);
            return listaDeRegistros;
        }

        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            // Only exact E records feed the debit total; the header adds nothing to it.
            var registrosDetalhe =
                listaDeRegistros.Where(c => c.GetType() == typeof(BancoBanrisulCob150SegmentoE)).Cast<BancoBanrisulCob150SegmentoE>().ToList();

            // The count includes the header, and ObterTraillerArquivo adds one for the trailer
            // itself: a header plus 3 details gives Count 4 and TotalRegistro "5"; with no
            // documents it gives "2" and a total of 0.
            var trailler = ObterTraillerArquivo(listaDeRegistros.Count,registrosDetalhe.Sum(c=>c.ValorDebito));
            listaDeRegistros.Add(trailler);
        }

        private BancoBanrisulCob150SegmentoZTrailer ObterTraillerArquivo(int totalRegistro, decimal valorTotalDebitos)
        {
            var trailler = new BancoBanrisulCob150SegmentoZTrailer
            {
                TotalRegistro = (++totalRegistro).ToString(),
                ValorTotalRegistroArquivo = valorTotalDebitos
            };
            return trailler;
        }

        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            foreach (DocumentoCobranca documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                var registro = ObterRegistroSegmentoE(documento);
                listaDeRegistros.Add(registro);
            }
        }

        private BancoBanrisulCob150SegmentoE ObterRegistroSegmentoE(DocumentoCobranca documento)
        {
            // Both identifiers come from the payer's account when set, otherwise from its agency
            // and account number, so the two fields can end up holding the same value.
            var segmentoE = new BancoBanrisulCob150SegmentoE
            {
                IdClienteNaEmpresa = ObterIdentificacaoClienteEmpresa(documento),
                AgenciaDebito = documento.ContaCorrenteSacado.NumeroDaAgencia,
                IdDoClienteNoBanco = ObterIdentificacaoClienteBanco(documento),
                DataVencimento = documento.DataVencimento,
                ValorDebito = documento.ValorDocumento,
                Moeda = "03",
                TipoIdentificacaoCliente = ObterTipoDeIdentificacaoCliente(documento.Sacado.TipoDeInscricao),
                IdentificacaoCliente = documento.Sacado.CnpjCpf.RemovaSimbolos(),
                UsoDaEmpresa = documento.NumeroControle
            };

            // Comparison is ordinal on the exact string, so "2" or " 02" does not match.
            if (CodigoSolicitacaoBaixa == ContaCorrenteCobranca.AcaoRemessa) segmentoE.CodigoDoMovimento = 1;
            return segmentoE;
        }

        private string ObterTipoDeIdentificacaoCliente(EnumTipoDeInscricaoGenerico tipoDeInscricao)
        {
            // Any inscription type other than Cnpj, including unknown values, is written with the
            // CPF code.
            return tipoDeInscricao == EnumTipoDeInscricaoGenerico.Cnpj
                ? TipoDeInscricaoBancoBanrisulCbo150.Cnpj
                : TipoDeInscricaoBancoBanrisulCbo150.Cpf;
        }

        private string ObterIdentificacaoClienteBanco(DocumentoCobranca documento)
        {
            // Falls back only when the configured id is null; a blank id trims to an empty string
            // and is kept as is.
            return documento.ContaCorrenteSacado?.IdentificacaoClienteBanco?.Trim() ?? ObterIdentificadorAgenciaEConta(documento);
        }
        private static string ObterIdentificadorAgenciaEConta(DocumentoCobranca documento)
        {
            // Pads to 6 digits, then keeps the leftmost 6: "123" becomes "000123" and "12345678"
            // becomes "123456"; a null agency makes this null, and the result is then just the
            // 6-digit account.
            var agencia = documento.ContaCorrenteSacado?.NumeroDaAgencia?.PadLeft(6, '0').Substring(0, 6);
            // Uses the check digit only when the account number is null; when both are null, ""
            // pads to "000000".
            var conta = (documento.ContaCorrenteSacado?.NumeroDaConta ?? documento.ContaCorrenteSacado?.DigitoVerificadorDaConta ?? "").PadLeft(6, '0').Substring(0, 6);
            return agencia + conta;
        }

        private string ObterIdentificacaoClienteEmpresa(DocumentoCobranca documento)
        {
            // Same rule as the bank-side id: only a null value falls back to agency plus account.
            return documento.ContaCorrenteSacado?.IdentificacaoClienteEmpresa?.Trim() ?? ObterIdentificadorAgenciaEConta(documento);
        }

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            var headerArquivo = ObterHeaderArquivo();
            listaDeRegistros.Add(headerArquivo);
        }

        private BancoBanrisulCob150SegmentoAHeader ObterHeaderArquivo()
        {
            // DataGeracao is the machine's local date with no time part, and accents are removed
            // from the company name.
            BancoBanrisulCob150SegmentoAHeader segmentoAHeader = new BancoBanrisulCob150SegmentoAHeader
            {
                Banco = "041",
                CodigoRemessa = EnumTipoDeArquivo.Remessa.To<int>(),
                Convenio = ContaCorrenteCobranca.CodigoConvenio.RemovaSimbolos(),
                NomeDaEmpresa = ContaCorrenteCobranca.Cedente.Nome.RemoverAcentos(),
                NomeDoBanco = "BANCO BANRISUL",
                DataGeracao = System.DateTime.Today,
                NumeroRemessa = ContaCorrenteCobranca.NumeroRemessa.ToString(),
                LayoutArquivo = "05",
                IdentificacaoServico = DEBITOAUTOMATICO
            };
            return segmentoAHeader;
        }
    }
}
