/*
 * Builds a bank collection remittance file as an ordered list of records: one header, one detail
 * record per collection document of the account, then one trailer. The list goes to a FileHelpers
 * MultiRecordEngine that is set up for exactly those three record types. Both come to the base
 * class through the two overrides. Each record takes its sequence number from the shared counter
 * SequencialRegistroArquivo when it is built, so the build order also sets the numbering.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.CalnoLin.Registros;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.Arquivos.Bancos;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.CalnoLin
{
    public class RemessaBancoItauCob444CysaTia : BaseGerarArquivoRemessaCobranca
    {
        #region Variaveis

        private const int Zero = 0;
        /// <summary>
        /// Starts at 0 and changes only through ObterSequencialRegistroNoArquivo. Nothing here
        /// resets it, so building the list again on the same instance keeps counting from where it
        /// stopped.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }

        #endregion

        public RemessaBancoItauCob444CysaTia()
        {
            LayoutBancario = new BancoItauCob444LayoutCysaTia();
        }

        #region Remessa

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Every object placed in the record list must be one of these three types for the
            // engine to write it.
            return new MultiRecordEngine
                (
                    typeof(BancoItauCob444HeaderCysaTia)
                    , typeof(BancoItauCob444Detalhe1CysaTia)
                    , typeof(BancoItauCob444TrailerCysaTia)
                );
        }

        protected override IEnumerable CrieListaDeRegistros()
        {
            // The order of these calls fixes the sequence numbers. With three documents, the
            // header gets 1, the details get 2 to 4 and the trailer gets 5. With no documents, the
            // file holds only the header (1) and the trailer (2).
            var listaDeRegistros = new List<object>();
            AdicioneHeader(listaDeRegistros);
            AdicioneRegistros(listaDeRegistros);
            AdicioneTrailler(listaDeRegistros);
            return listaDeRegistros;
        }

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            var registroHeaderArquivo = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(registroHeaderArquivo);
        }

        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                var registroDetalhe1 = ObterRegistroDetalhe1(documento);
                listaDeRegistros.Add(registroDetalhe1);
            }
        }

        private BancoItauCob444Detalhe1CysaTia ObterRegistroDetalhe1(DocumentoCobranca documento)
        {
            // Keeps only the part before the hyphen, so "1234-5" becomes "1234". When the document
            // sets CendenteDifBoleto, its own agency, with symbols removed and trimmed, is used
            // instead.
            var agenciaCedente = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0];

            if (documento.CendenteDifBoleto)
                agenciaCedente = documento.AgenciaCedente.NoSimbols().Trim();

            // NossoNumero keeps only the text before the first hyphen, or is empty when missing.
            // SequencialArquivo takes the next counter value at this moment. ValorPresente repeats
            // the document value, and Coobrigacao is fixed at "01".
            var registroDetalhe1 = new BancoItauCob444Detalhe1CysaTia()
            {
                TipoPessoaCedente = ObterTipoDeInscricao(ContaCorrenteCobranca.Cedente.TipoDeInscricao),
                BancoCobranca = ContaCorrenteCobranca.OutrasInformacoes1,
                AgenciaCobradora = agenciaCedente,
                Ocorrencia = ContaCorrenteCobranca.AcaoRemessa,
                Identificacao = documento.Aceito,
                Instrucao1 = documento.CodigoInstrucao1,
                Instrucao2 = documento.CodigoInstrucao2,
                SeuNumero = documento.NumeroControle,
                NossoNumero = string.IsNullOrEmpty(documento.NossoNumero) ? "" : documento.NossoNumero.Split('-')[0],
                DataEmissao = documento.DataDocumento,
                DataVencimento = documento.DataVencimento,
                NumeroDocumento = documento.NumeroDocumento.NoSimbols(),
                ValorDoTitulo = documento.ValorDocumento,
                TipoInscricaoPagador = ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao),
                InscricaoPagador = documento.Sacado.CnpjCpf.NoSimbols(),
                NomePagador = documento.Sacado.Nome.EmMaisculo().RemovaAcentos().NoSimbols(),
                Endereco = ObterEnderecoCompletoDoSacado(documento),
                Cep = documento.Sacado.Cep.NoAccents().NoSimbols(),
                Especie = documento.TipoDocumento,
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
                Coobrigacao = "01",
                NumeroDoTermo = ContaCorrenteCobranca.OutrasInformacoes2,
                ValorPresente = documento.ValorDocumento
            };

            // These run after the initializer, so the values they set replace what the initializer
            // left.
            PreencherChaveENumeroNotaFiscal(registroDetalhe1, documento);
            PreencherCedente(registroDetalhe1, documento);

            return registroDetalhe1;
        }

        private void PreencherChaveENumeroNotaFiscal(BancoItauCob444Detalhe1CysaTia registroDetalhe1, DocumentoCobranca documento)
        {
            // With no NF-e and no NFS-e, the invoice key and number keep their defaults.
            if (!documento.NotasFiscais.Any() && !documento.NotasFiscaisNfse.Any())
                return;

            if (documento.NotasFiscais.Any())
            {
                registroDetalhe1.ChaveNfe = documento.NotasFiscais?.FirstOrDefault()?.Chave ?? "";
                registroDetalhe1.NumeroNota = documento.NotasFiscais?.FirstOrDefault()?.Numero ?? "";
            }

            if (!documento.NotasFiscaisNfse.Any())
                return;

            // When both lists have items, the first NFS-e replaces the values taken from the first
            // NF-e. Only the first item of each list is ever read.
            registroDetalhe1.ChaveNfe = documento.NotasFiscaisNfse?.FirstOrDefault()?.Chave ?? "";
            registroDetalhe1.NumeroNota = documento.NotasFiscaisNfse?.FirstOrDefault()?.Numero ?? "";
        }

        private void PreencherCedente(BancoItauCob444Detalhe1CysaTia registroDetalhe1, DocumentoCobranca documento)
        {
            // A non-blank SacadorAvalistaLicenca wins. Otherwise the field is the guarantor name
            // plus a 14-character document number.
            if (!string.IsNullOrEmpty(ContaCorrenteCobranca.SacadorAvalistaLicenca?.Trim()))
                registroDetalhe1.NomeSacadorAvalista = ContaCorrenteCobranca.SacadorAvalistaLicenca.NoAccents().NoSimbols().EmMaisculo();

            else
            {
                // The test reads the cedente's CNPJ/CPF, but the value taken comes from the
                // SacadorAvalista document, left-padded with zeros to 14. An empty cedente
                // document gives fourteen zeros.
                var documentoSacadorAvalista = (string.IsNullOrEmpty(documento.Cedente.CnpjCpf?.NoSimbols()?.Trim()) ? 0.ToString().PadLeft(14, '0') :
                     documento.SacadorAvalista?.CnpjCpf?.NoSimbols()?.Trim().PadLeft(14, '0'));

                // PadLeft then Substring fixes the name at 45 characters. "ANA" becomes 42 spaces
                // plus "ANA", and longer names keep their first 45 characters. A null name adds
                // nothing before the document.
                var nomeSacadorAvalista = documento.SacadorAvalista?.Nome?.ToUpper().PadLeft(45, ' ').Substring(0, 45) + documentoSacadorAvalista;
                registroDetalhe1.NomeSacadorAvalista = nomeSacadorAvalista;
            }
        }

        private static string ObterEnderecoCompletoDoSacado(DocumentoCobranca documento)
        {
            // Null parts become empty strings but their separators stay. Trim only cleans the
            // ends. For example, "RUA", "X", "10", no complement and "CENTRO" give "RUA X, 10 -
            // -CENTRO".
            var enderecoCompleto =
                documento.Sacado?.TipoDeEndereco?.EmMaisculo().RemovaAcentos()
                + " "
                + documento.Sacado?.Endereco?.EmMaisculo().RemovaAcentos()
                + ", "
                + documento.Sacado?.NumeroDoEndereco?.EmMaisculo().RemovaAcentos()
                + " - "
                + documento.Sacado?.ComplementoDoEndereco?.EmMaisculo().RemovaAcentos()
                + "-"
                + documento.Sacado?.BairroDoFavorecido?.EmMaisculo().RemovaAcentos();

            return enderecoCompleto.Trim();
        }

        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            var registroTrailer = ObterTrailer();
            listaDeRegistros.Add(registroTrailer);
        }

        private BancoItauCob444TrailerCysaTia ObterTrailer()
        {
            // Built last, so its sequence number equals the total record count.
            var trailer = new BancoItauCob444TrailerCysaTia()
            {
                SequencialArquivo = (ObterSequencialRegistroNoArquivo()).To<string>()
            };

            return trailer;
        }

        private BancoItauCob444HeaderCysaTia ObterRegistroHeaderArquivo()
        {
            // Looks for a custom field on the first document whose name matches
            // CampoNomeCedenteRemessa, ignoring case. If its value is empty, the cedente name is
            // used instead, without accents and in upper case.
            var campoNomeCedente = ContaCorrenteCobranca.DocumentosCobranca.FirstOrDefault()?.MeusCampos.FirstOrDefault(x => x.Nome?.ToUpper() == ContaCorrenteCobranca.CampoNomeCedenteRemessa.ToUpper());

            var nomeDaEmpresaParaHeaderDoArquivo = string.IsNullOrEmpty(campoNomeCedente?.Valor?.ToString())
                                                    ? ContaCorrenteCobranca.Cedente.Nome?.RemoverAcentos().ToUpper()
                                                    : campoNomeCedente.Valor?.ToString().ToUpper();

            var agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0];
            // Account number without its suffix, followed by the separate check digit. "5678-9"
            // with digit "9" gives "56789".
            var conta = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0] + ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta;
            // Agency and account in the header follow only the first document, even when later
            // documents carry other values.
            var documentoCobranca = (ContaCorrenteCobranca.DocumentosCobranca.FirstOrDefault() ?? new DocumentoCobranca());
            
            if(documentoCobranca.CendenteDifBoleto)
            {
                agencia = documentoCobranca.AgenciaCedente.Split('-')[0];
                conta = documentoCobranca.ContaCedente.RemovaSimbolos();
            }

            // Created before any detail, so SequencialArquivo here is always 1. The bank code,
            // literals and bank name are fixed text.
            var registroHeaderArquivo = new BancoItauCob444HeaderCysaTia()
            {
                Banco = "173",
                CodigoRemessa = EnumTipoDeArquivo.Remessa.To<int>(),
                LiteralRemessa = "REMESSA",
                LiteralServico = "COBRANCA",
                TipoDeServico = "01",
                CodigoOriginador = ContaCorrenteCobranca.CodigoConvenio,
                DataGeracao = System.DateTime.Today,
                NomeDaEmpresa = nomeDaEmpresaParaHeaderDoArquivo,
                NomeDoBanco = "CYSATIA",
                NumeroRemessa = ContaCorrenteCobranca.NumeroRemessa.ToString(),
                SequencialArquivo = (ObterSequencialRegistroNoArquivo()).ToString(),
                CodigoBanco = ContaCorrenteCobranca.OutrasInformacoes1,
                Agencia = agencia,
                ContaCorrente = conta
            };
            return registroHeaderArquivo;
        }

        /// <summary>
        /// Pre-increment, so the first number handed out is 1, not 0.
        /// </summary>
        private int ObterSequencialRegistroNoArquivo() => ++SequencialRegistroArquivo;

        #endregion

        private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
        {
            // Used for both the cedente and the pagador. CNPJ maps to "2", CPF to "1", and any
            // other value to "0".
            switch (cendenteTipoDeInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cnpj:
                    return "2";
                case EnumTipoDeInscricaoGenerico.Cpf:
                    return "1";
                default:
                    return "0";
            }
        }
    }
}
