/*
 * Builds the fixed-width records for a CNAB150 automatic-debit remittance file and hands them to a
 * FileHelpers multi-record engine. The list is built in one pass over the documents of the account
 * in ContaCorrenteCobranca, so that account and its document list must be set before the list is
 * requested. The engine registers five record types, but only the header, E and trailer types are
 * put into the list. Payer identifiers come from the payer's account, with an account-number
 * fallback.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoABNAmro.Cnab150.Registros;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoABNAmro.Cnab150
{
    /// <summary>
    /// Builds the CNAB150 automatic-debit remittance: one header, one E record for each document,
    /// then one trailer.
    /// </summary>
    public class RemessaBancoAbnAmroCob150 : BaseGerarArquivoRemessaCobranca
    {
        public RemessaBancoAbnAmroCob150()
        {
            // The CNAB150 layout set here is the one the base generator works with for this
            // remittance.
            LayoutBancario = new BancoAbnAmroCob150Layout();
        }

        #region Métodos STUBs

        //Cria a Engine de geração do Arquivo
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() =>
            new(
                typeof(BancoAbnAmroCob150SegmentoAHeader),
                typeof(BancoAbnAmroCob150SegmentoB),
                typeof(BancoAbnAmroCob150SegmentoE),
                typeof(BancoAbnAmroCob150SegmentoF),
                typeof(BancoAbnAmroCob150SegmentoZTrailer)
            );

        //Cria a Lista dos registros que serão gravados dentro do arquivo
        protected override IEnumerable CrieListaDeRegistros()
        {
            // The list holds plain objects because header, detail and trailer records have
            // unrelated types and the engine writes them in list order.
            var listaDeRegistros = new List<object>();

            // The order matters: the trailer counts and sums the records already in the list.
            AdicioneHeader(listaDeRegistros);
            AdicioneRegistros(listaDeRegistros);
            AdicioneTrailler(listaDeRegistros);

            return listaDeRegistros;
        }

        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            // An empty document list still produces a file with just a header and a trailer, and
            // the trailer's record count is then 2.
            foreach (var itemDocumentos in this.ContaCorrenteCobranca.DocumentosCobranca)
            {
                var registroSegmentoE = ObterRegistroSegmentoE(itemDocumentos);
                listaDeRegistros.Add(registroSegmentoE);
            }
        }

        private BancoAbnAmroCob150SegmentoE ObterRegistroSegmentoE(DocumentoCobranca documento)
        {
            // Today's date is read once per record, so MesAnoGeracao is six digits, year then
            // month, taken when the file is built rather than from the document.
            DateTime dataAtual = DateTime.Today;

            // The debit value is written as the document value unchanged, and this same value is
            // what the trailer later adds up.
            BancoAbnAmroCob150SegmentoE registroSegmentoE = new()
            {
                IdClienteNaEmpresa = ObterIdentificacaoClienteEmpresa(documento),
                MesAnoGeracao = dataAtual.ToString("yyyyMM"),
                AgenciaDebito = documento.ContaCorrenteSacado.NumeroDaAgencia,
                IdDoClienteNoBanco = ObterIdentificacaoClienteBanco(documento),
                DataVencimento = documento.DataVencimento,
                ValorDebito = documento.ValorDocumento,
                Moeda = BancoAbnAmroCodigoMoedasCob150.REAL,
                Brancos2 = string.Empty,
                UsoDaEmpresa = documento.NumeroControle,
            };

            return registroSegmentoE;
        }


        private string ObterIdentificacaoCliente(EnumTipoDeInscricaoGenerico tipoDeInscricao)
        {
            return tipoDeInscricao == EnumTipoDeInscricaoGenerico.Cnpj ? "1" : "2";
        }

        private string ObterIdentificacaoClienteBanco(DocumentoCobranca documento)
        {
            // The fallback runs only when the identifier is null. A blank identifier is trimmed to
            // an empty string and kept.
            return documento.ContaCorrenteSacado?.IdentificacaoClienteBanco?.Trim() ?? ObterIdentificadorAgenciaEConta(documento);
        }

        private static string ObterIdentificadorAgenciaEConta(DocumentoCobranca documento)
        {
            // The account number is used when present. The check digit is used only if the number
            // is null, and an empty string if both are.
            string numeroDaConta = documento.ContaCorrenteSacado?.NumeroDaConta ?? documento.ContaCorrenteSacado?.DigitoVerificadorDaConta ?? "";
            // The result is always 5 characters: "123" becomes "00123" and "1234567" becomes
            // "12345".
            string conta = numeroDaConta.PadLeft(5, '0').Substring(0, 5);
            return conta ?? "";
        }

        private string ObterIdentificacaoClienteEmpresa(DocumentoCobranca documento)
        {
            // Follows the same rule as the bank identifier: a non-null company identifier is
            // trimmed and kept even when blank, and the account-number fallback runs only on null.
            return documento.ContaCorrenteSacado?.IdentificacaoClienteEmpresa?.Trim() ?? ObterIdentificadorAgenciaEConta(documento);
        }


        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            // The exact type comparison picks out only the E records, so the header is excluded
            // from the sum.
            List<BancoAbnAmroCob150SegmentoE> registrosTipoE = listaDeRegistros
                .Where(c => c.GetType() == typeof(BancoAbnAmroCob150SegmentoE))
                .Cast<BancoAbnAmroCob150SegmentoE>()
                .ToList();

            // Count + 1 includes the trailer itself. For example, a header plus three E records
            // gives a count of 4, so TotalRegistro becomes "5".
            var registroTrailler = ObterTraillerArquivo(
                    listaDeRegistros.Count + 1,
                    registrosTipoE.Sum(c => c.ValorDebito));

            listaDeRegistros.Add(registroTrailler);
        }

        /// <summary>
        /// The count is converted to a plain string with no padding here, and the total is kept as
        /// a decimal.
        /// </summary>
        private BancoAbnAmroCob150SegmentoZTrailer ObterTraillerArquivo(int totalRegistro, decimal valorTotalRegisto) => new()
        {
            TotalRegistro = totalRegistro.ToString(),
            ValorTotalRegistroArquivo = valorTotalRegisto
        };

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            var registroHeader = ObterReaderArquivo();
            listaDeRegistros.Add(registroHeader);
        }

        /// <summary>
        /// The bank code, service name and bank name are fixed text. The company name is
        /// upper-cased with accents removed, and a null agreement code leaves Convenio null.
        /// </summary>
        private BancoAbnAmroCob150SegmentoAHeader ObterReaderArquivo()
        {

            BancoAbnAmroCob150SegmentoAHeader headerArquivo = new()
            {
                Banco = "356",
                CodigoRemessa = EnumTipoDeArquivo.Remessa.To<int>(),
                Convenio = ContaCorrenteCobranca.CodigoConvenio?.RemovaSimbolos(),
                IdentificacaoServico = "DEBITO AUTOMATICO",
                NomeDaEmpresa = ContaCorrenteCobranca.Cedente.Nome.ToUpper().RemoverAcentos(),
                NomeDoBanco = "ABN AMRO Brasil",
                DataGeracao = DateTime.Today,
                LayoutArquivo = BancoAbnAmroCob150VersoesLayoutCob150.VERSAO04,
                NumeroRemessa = ContaCorrenteCobranca.NumeroRemessa.ToString(),

            };

            return headerArquivo;
        }

        #endregion
    }


}
