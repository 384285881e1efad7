/*
 * Builds the records of a Banco do Brasil 150-position automatic debit remittance file. The order
 * is one A header, then one E detail for each document in
 * ContaCorrenteCobranca.DocumentosCobranca, then one Z trailer. The MultiRecordEngine from
 * CrieEngineDeGeracaoDoArquivo consumes the list. The trailer is computed from the list as it
 * stands, so the header and details must be added before it. Client identifiers come from the
 * payer account's stored identifiers or, when those are null, from its agency and account numbers.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab150.Registro;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoDoBrasil.Cnab150
{
    public class RemessaBancoDoBrasilCob150DebitoCc : BaseGerarArquivoRemessaCobranca
    {
        /// <summary>
        /// Action code compared with ContaCorrenteCobranca.AcaoRemessa; when they are equal, each E
        /// record gets CodigoDoMovimento 1, otherwise the field keeps its default.
        /// </summary>
        private const string CodigoSolicitacaoBaixa = "02";
        private const string DEBITOAUTOMATICO = "DEBITO AUTOMATICO";

        /// <summary>
        /// Same layout class the return reader sets, so remittance and return files share one
        /// layout definition.
        /// </summary>
        public RemessaBancoDoBrasilCob150DebitoCc() : base() => LayoutBancario = new BancoDoBrasilCob150DebitoCcLayout();

        /// <summary>
        /// Registers the four record types the generated list can hold; each object in the list
        /// must be one of them.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo() => new MultiRecordEngine(typeof(BancoDoBrasilCob150SegmentoAHeader),
                                                                                                       typeof(BancoDoBrasilCob150SegmentoE),
                                                                                                       typeof(BancoDoBrasilCob150SegmentoF),
                                                                                                       typeof(BancoDoBrasilCob150SegmentoZTrailer));

        protected override System.Collections.IEnumerable CrieListaDeRegistros()
        {
            // Plain object list because header, details and trailer are different types written in
            // sequence.
            var listaDeRegistros = new List<object>();

            AdicioneHeader(listaDeRegistros);

            AdicioneRegistros(listaDeRegistros);

            AdicioneTrailler(listaDeRegistros);

            return listaDeRegistros;
        }

        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            // Only E records carry debit values, so the sum is taken over them; the header is left
            // out by the exact type check.
            var registros = listaDeRegistros.Where(c => c.GetType() == typeof(BancoDoBrasilCob150SegmentoE)).Cast<BancoDoBrasilCob150SegmentoE>().ToList();

            // The count passed is header plus details, e.g. a header and 3 E records give 4, and
            // ObterTraillerArquivo increments it to 5 so the trailer counts itself.
            var registroTrailler = ObterTraillerArquivo(listaDeRegistros.Count, registros.Sum(c => c.ValorDebito));

            listaDeRegistros.Add(registroTrailler);
        }

        private BancoDoBrasilCob150SegmentoZTrailer ObterTraillerArquivo(int totalRegistro, decimal valorTotalDebitos) => new BancoDoBrasilCob150SegmentoZTrailer
        {
            TotalRegistro = (++totalRegistro).ToString(),
            ValorTotalRegistroArquivo = valorTotalDebitos
        };

        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            // One E record per document, in collection order; an empty collection gives a file
            // with only header and trailer, a trailer total of "2" and a value of 0.
            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                var registroE = ObterRegistroSegmentoE(documento);

                listaDeRegistros.Add(registroE);
            }
        }

        private BancoDoBrasilCob150SegmentoE ObterRegistroSegmentoE(DocumentoCobranca documento)
        {
            // AgenciaDebito keeps only the part before the first dash and is not padded, e.g.
            // "1234-5" gives "1234"; the identifiers below use the padded form.
            var registroSegmentoE = new BancoDoBrasilCob150SegmentoE
            {
                IdClienteNaEmpresa = ObterIdentificacaoClienteEmpresa(documento),
                AgenciaDebito = documento.ContaCorrenteSacado.NumeroDaAgencia.Split('-')[0],
                IdDoClienteNoBanco = ObterIdentificacaoClienteBanco(documento),
                DataVencimento = documento.DataVencimento,
                ValorDebito = documento.ValorDocumento,
                Moeda = "03",
                UsoDaEmpresa = documento.NumeroControle
            };

            if (CodigoSolicitacaoBaixa == ContaCorrenteCobranca.AcaoRemessa)
                registroSegmentoE.CodigoDoMovimento = 1;
            return registroSegmentoE;
        }

        private string ObterIdentificacaoClienteBanco(DocumentoCobranca documento)
        {
            // A non-null identifier is trimmed and used as is, so a blank one becomes an empty
            // string; only null falls back to agency and account.
            return documento.ContaCorrenteSacado?.IdentificacaoClienteBanco?.Trim() ?? ObterIdentificadorAgenciaEConta(documento);
        }

        private static string ObterIdentificadorAgenciaEConta(DocumentoCobranca documento)
        {
            var contaSacado = documento.ContaCorrenteSacado;

            // Agency before the dash is left-padded to 5 digits and cut to its first 5, e.g. "123"
            // gives "00123" and "123456" gives "12345".
            var agencia = contaSacado?.NumeroDaAgencia.Split('-')[0].PadLeft(5, '0').Substring(0, 5);
            // Check digit is taken from after the dash when there is one, otherwise from
            // DigitoVerificadorDaAgencia.
            var digitoAgencia = !contaSacado.NumeroDaAgencia.Contains("-") ? contaSacado.DigitoVerificadorDaAgencia : contaSacado.NumeroDaAgencia.Split('-')[1];

            // Example: "1234-5" gives "01234" plus "5", i.e. "012345"; padding to 6 adds a zero
            // only when the digit is empty.
            var numeroAgencia = (agencia + digitoAgencia).PadLeft(6, '0');

            var conta = contaSacado?.NumeroDaConta.Split('-')[0].PadLeft(5, '0').Substring(0, 5);
            var digitoConta = !contaSacado.NumeroDaConta.Contains("-") ? contaSacado.DigitoVerificadorDaConta : contaSacado.NumeroDaConta.Split('-')[1];
            var numeroConta = (conta + digitoConta).PadLeft(6, '0');

            // With one-character digits the result has 12 characters, e.g. agency "1234-5" and
            // account "98765-X" give "01234598765X".
            return numeroAgencia + numeroConta;
        }

        private string ObterIdentificacaoClienteEmpresa(DocumentoCobranca documento)
        {
            // Reads IdentificacaoClienteEmpresa instead of the bank identifier, with the same
            // trimming and the same agency-and-account fallback.
            return documento.ContaCorrenteSacado?.IdentificacaoClienteEmpresa?.Trim() ?? ObterIdentificadorAgenciaEConta(documento);
        }

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            var registroSegmentoAHeader = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(registroSegmentoAHeader);
        }

        /// <summary>
        /// NomeDaEmpresa has accents removed from the cedente name, DataGeracao is the local date
        /// at generation time, and NumeroRemessa is the remittance number as text.
        /// </summary>
        private BancoDoBrasilCob150SegmentoAHeader ObterRegistroHeaderArquivo() => new BancoDoBrasilCob150SegmentoAHeader
        {
            Banco = "001",
            CodigoRemessa = EnumTipoDeArquivo.Remessa.To<int>(),
            Convenio = ContaCorrenteCobranca.CodigoConvenio,
            NomeDaEmpresa = ContaCorrenteCobranca.Cedente.Nome.RemoverAcentos(),
            NomeDoBanco = "BANCO DO BRASIL S.A",
            DataGeracao = DateTime.Today,
            NumeroRemessa = ContaCorrenteCobranca.NumeroRemessa.ToString(),
            LayoutArquivo = "04",
            IdentificacaoServico = DEBITOAUTOMATICO,
        };
    }
}
