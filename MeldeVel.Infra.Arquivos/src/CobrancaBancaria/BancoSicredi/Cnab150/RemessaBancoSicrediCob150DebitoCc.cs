/*
 * Builds a Sicredi CNAB 150 automatic-debit remittance as a flat list of records. The base class
 * gets a FileHelpers engine from this class and writes the list out. The list is built in a fixed
 * order: one header (segment A), then one segment E per document in
 * ContaCorrenteCobranca.DocumentosCobranca, then one trailer (segment Z). The trailer must come
 * last because its count and total are taken from the records already in the list. All data comes
 * from the shared ContaCorrenteCobranca set up by the base class.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSicredi.Cnab150.Registro;
using MeldeVel.Infra.Arquivos.Conversores;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoSicredi.Cnab150
{
    public class RemessaBancoSicrediCob150DebitoCc : BaseGerarArquivoRemessaCobranca
    {
        /// <summary>
        /// An AcaoRemessa equal to this value turns every debit in the file into a cancellation.
        /// </summary>
        private const string CodigoSolicitacaoBaixa = "02";
        private const string DebitoAutomatico = "DEBITO AUTOMATICO";

        public RemessaBancoSicrediCob150DebitoCc()
        {
            LayoutBancario = new BancoSicrediCob150DebitoCcLayout();
        }

        /// <summary>
        /// Lists the record types the engine may write; F is registered even though this writer
        /// never adds an F record.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine(typeof(BancoSicrediCob150SegmentoAHeader),
                typeof(BancoSicrediCob150SegmentoE), typeof(BancoSicrediCob150SegmentoF),
                typeof(BancoSicrediCob150SegmentoZTrailer));
        }

        protected override IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<object>();

            // The order matters: AdicioneTrailler counts and sums whatever is already in the list,
            // so it has to run after the header and the debits are added.
            AdicioneHeader(listaDeRegistros);
            AdicioneRegistros(listaDeRegistros);
            AdicioneTrailler(listaDeRegistros);

            return listaDeRegistros;
        }

        /// <summary>
        /// Sums ValorDebito over the E records only, matched by exact runtime type. The count
        /// passed on is the whole list so far, which includes the header.
        /// </summary>
        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            var registros = listaDeRegistros
                .Where(c => c.GetType() == typeof(BancoSicredi.Cnab150.Registro.BancoSicrediCob150SegmentoE)).Cast<BancoSicrediCob150SegmentoE>().ToList();

            var trailler = ObterTraillerArquivo(listaDeRegistros.Count, registros.Sum(c => c.ValorDebito));

            listaDeRegistros.Add(trailler);
        }

        /// <summary>
        /// Adds one so that the trailer counts itself. For example, a header plus 3 debits gives a
        /// list of 4, and TotalRegistro becomes "5". The incremented parameter is local to this
        /// method and does not change the caller's list.
        /// </summary>
        private BancoSicrediCob150SegmentoZTrailer ObterTraillerArquivo(int totalRegistro, decimal valorTotalDebitos)
        {
            var tal = new BancoSicrediCob150SegmentoZTrailer
            {
                TotalRegistro = (totalRegistro+=1).ToString(), ValorTotalRegistroArquivo = valorTotalDebitos
            };
            return tal;
        }

        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                var registroE = ObterRegistroSegmentoE(documento);

                listaDeRegistros.Add(registroE);
            }
        }

        /// <summary>
        /// The agency is cut at the first '-', so "0123-4" becomes "0123".
        /// </summary>
        private BancoSicrediCob150SegmentoE ObterRegistroSegmentoE(DocumentoCobranca documento)
        {
            var segmentoE = new BancoSicrediCob150SegmentoE
            {
                IdClienteNaEmpresa = ObterIdentificacaoClienteEmpresa(documento),
                AgenciaDebito = documento.ContaCorrenteSacado.NumeroDaAgencia.Split('-')[0],
                IdDoClienteNoBanco = ObterIdentificacaoClienteBanco(documento),
                DataVencimento = documento.DataVencimento,
                ValorDebito = documento.ValorDocumento,
                Moeda = BancoSicrediCob150CodigoMoeda.REAL,
                UsoDaEmpresa = documento.NumeroControle
            };

            // CodigoDoMovimento is only set for the cancellation case. In every other case the
            // record keeps whatever default its class declares.
            if (ContaCorrenteCobranca.AcaoRemessa == CodigoSolicitacaoBaixa)
                segmentoE.CodigoDoMovimento = BancoSicrediTiposDeMovimentoDebitos.CANCELAMENTO;
            
            return segmentoE;
        }

        /// <summary>
        /// Prefers the customer's bank identification, trimmed. If that is null, empty or only
        /// spaces, it falls back to the account number with its check digit.
        /// </summary>
        private string ObterIdentificacaoClienteBanco(DocumentoCobranca documento)
        {
            if (!string.IsNullOrEmpty(documento.ContaCorrenteSacado?.IdentificacaoClienteBanco?.Trim()))
                return documento.ContaCorrenteSacado?.IdentificacaoClienteBanco?.Trim();

            return ObterIdentificadorConta(documento).Trim();
        }

        /// <summary>
        /// When the account has a dash, both parts come from it, so "12345-6" gives "123456".
        /// Without a dash, the whole number is joined with DigitoVerificadorDaConta, so "12345"
        /// with digit "6" also gives "123456".
        /// </summary>
        private static string ObterIdentificadorConta(DocumentoCobranca documento)
        {
            var identificacaoContaCorrenteSacado = documento.ContaCorrenteSacado;
            var numeroConta = identificacaoContaCorrenteSacado?.NumeroDaConta.Split('-')[0];
            
            var digitoVerificador = (!identificacaoContaCorrenteSacado.NumeroDaConta.Contains("-"))
                ? identificacaoContaCorrenteSacado.DigitoVerificadorDaConta
                : identificacaoContaCorrenteSacado.NumeroDaConta.Split('-')[1];

            var identificadorConta = numeroConta + digitoVerificador;
            return identificadorConta.Trim() ?? "";
        }

        /// <summary>
        /// Works the same way as ObterIdentificacaoClienteBanco, but starts from the company-side
        /// identification.
        /// </summary>
        private string ObterIdentificacaoClienteEmpresa(DocumentoCobranca documento)
        {
            if (!string.IsNullOrEmpty(documento.ContaCorrenteSacado?.IdentificacaoClienteEmpresa?.Trim()))
                return documento.ContaCorrenteSacado?.IdentificacaoClienteEmpresa?.Trim();

            return ObterIdentificadorConta(documento).Trim();
        }

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            var header = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(header);
        }

        /// <summary>
        /// The agreement number (Convenio) is read from OutrasInformacoes2. The company name has
        /// its accents removed before it goes into the header. The generation date is the local
        /// date at the moment the header is built.
        /// </summary>
        private BancoSicrediCob150SegmentoAHeader ObterRegistroHeaderArquivo()
        {
            var header = new BancoSicrediCob150SegmentoAHeader
            {
                Banco = "748",
                CodigoRemessa = EnumTipoDeArquivo.Remessa.To<int>(),
                Convenio = ContaCorrenteCobranca.OutrasInformacoes2,
                NomeDaEmpresa = ContaCorrenteCobranca.Cedente.Nome.RemoverAcentos(),
                NomeDoBanco = "SICREDI",
                DataGeracao = System.DateTime.Today,
                NumeroRemessa = ContaCorrenteCobranca.NumeroRemessa.ToString(),
                LayoutArquivo = BancoSicrediCob150VersoesLayout.VERSAO04,
                IdentificacaoServico = DebitoAutomatico
            };
            return header;
        }
    }
}
