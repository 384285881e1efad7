/*
 * Builds an outgoing billing file as a list of records for a FileHelpers multi-record engine: one
 * header, one detail per billing document in ContaCorrenteCobranca, then one trailer. Each detail
 * copies the document's values, codes and dates, then takes its discount, guarantor and fine
 * fields from the document's messages and guarantor data. All three record kinds draw their
 * sequence number from a single instance counter, so the numbering follows the order the records
 * are built in.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BsFactoring.CNAB444.Registros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Arquivos.NotasFiscais;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BsFactoring.CNAB444
{
    public class RemessaBsFactoringCob444 : BaseGerarArquivoRemessaCobranca
    {
        private const int Zero = 0;
        private const string NumeroUm = "1";
        /// <summary>
        /// Shared by header, detail and trailer records; it starts at 0, so the first record built
        /// gets 1.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; } 
        
        public RemessaBsFactoringCob444()
        {
            LayoutBancario = new BsFactoringCobLayout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Lists the subclass Detalhe1444 next to the plain detail type so that details of
            // either kind can be written.
            return new MultiRecordEngine
            (
                typeof(BsFactoringCob400Header),
                typeof(BsFactoringCob400Detalhe),
                typeof(BsFactoringCob400Detalhe1444),
                typeof(BsFactoringCob400Trailer)
            );
        }

        /// <summary>
        /// The header, details, trailer order matters because each step takes the next sequence
        /// number. With three documents the header gets 1, the details 2 to 4 and the trailer 5.
        /// </summary>
        protected override IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<object>(); 
            AdicioneHeader(listaDeRegistros);
            AdicioneRegistros(listaDeRegistros);
            AdicioneTrailler(listaDeRegistros);
            return listaDeRegistros;
        }

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            var registroHeader = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(registroHeader);
        }

        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            // Documents are written in collection order. With no documents the file holds only the
            // header (1) and the trailer (2).
            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                var registroTransacao = this.ObterRegistroDetalhe1(documento);
                listaDeRegistros.Add(registroTransacao);
            }
        }

        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            var trailler = ObterTrailer();
            listaDeRegistros.Add(trailler);
        }

        private BsFactoringCob400Header ObterRegistroHeaderArquivo()
        {
            const string identificacaoNoSistema = "MX";
            // CodigoRemessa is the integer value of the Remessa enum member. The company name has
            // its accents removed and is upper-cased.
            var cob400Header = new BsFactoringCob400Header
            {
                CodigoRemessa = EnumTipoDeArquivo.Remessa.To<int>(),
                CodigoServico = "01",
                NomeEmpresa =  ContaCorrenteCobranca.Cedente.Nome.RemovaAcentos().EmMaisculo(),
                NomeBanco = "BSFIDC",
                DataGravacao = DateTime.Today,
                IdentificacaoSistema = identificacaoNoSistema,
                SequencialRegistro = ObterSequencialRegistroNoArquivo().ToString()
            };

            return cob400Header;
        }

        private BsFactoringCob400Trailer ObterTrailer()
        {
            var cob400Trailer = new BsFactoringCob400Trailer()
            {
                SequencialRegistro = ObterSequencialRegistroNoArquivo().ToString()
            };
            return cob400Trailer;
        }

        private BsFactoringCob400Detalhe ObterRegistroDetalhe1(DocumentoCobranca documento)
        {
            const string identificacao = "N";

            // Documents flagged to carry invoice data get the subclass with the invoice key. All
            // later assignments go through the base type, so both kinds are filled the same way.
            BsFactoringCob400Detalhe detalhe1 = documento.GerarRegistroNotaFiscalNaRemessa
                ? new BsFactoringCob400Detalhe1444()
                {
                    ChaveNf = ObterChaveNfeSeNecessario(documento)
                }
                : new BsFactoringCob400Detalhe();

            detalhe1.NumeroControleParticipante = documento.NumeroControle;
            detalhe1.IdentificacaoTitulo = ObterNossoNumero(documento);
            detalhe1.ValorDescontoBonificacao = documento.ValorDesconto;
            // "1" when the bank issues the boleto, "2" otherwise.
            detalhe1.EmitePapeladaCobranca = documento.BancoEmiteBoleto ? NumeroUm : "2";
            detalhe1.IdentificacaoOcorrencia = ContaCorrenteCobranca.AcaoRemessa;
            detalhe1.NumeroDocumento = documento.NumeroDocumento?.RemovaSimbolos();
            detalhe1.DataVencimento = documento.DataVencimento;
            detalhe1.ValorTitulo = documento.ValorDocumento;
            detalhe1.EspecieTitulo = documento.TipoDocumento;
            detalhe1.Identificacao = identificacao;
            detalhe1.DataEmissao = documento.DataGeracaoBoleto;
            detalhe1.PrimeiraInstrucao = documento.CodigoInstrucao1;
            detalhe1.SegundaInstrucao = documento.CodigoInstrucao2;
            detalhe1.ValorDiaAtraso = documento.ValorJurosDiaAtraso;
            detalhe1.ValorAbatimento = documento.ValorAbatimento;
            detalhe1.TipoIncricaoSacado = ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao);
            detalhe1.InscricaoSacado = documento.Sacado.CnpjCpf;
            detalhe1.NomeSacado = documento.Sacado.Nome;
            detalhe1.EnderecoCompleto = ObterEnderecoCompletoDoSacado(documento);
            detalhe1.Cep = documento.Sacado.Cep?.NoAccents().NoSimbols();
            // Taken after the header's number, so the first document gets 2.
            detalhe1.SequencialRegistro = ObterSequencialRegistroNoArquivo().ToString();

            // The optional fields are filled after the base ones. Each helper below returns
            // without writing when its source data is absent.
            PreencherDesconto(detalhe1, documento);
            PreencherSacadorAvalista(detalhe1, documento);
            PreencherMulta(detalhe1, documento);
           

            return detalhe1;
        }
        
        private void PreencherMulta(BsFactoringCob400Detalhe detalhe, DocumentoCobranca documento)
        {
            var destinos = new List<DestinoMensagenEnum>
                {DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa};
            // Only fine messages meant for the remittance, alone or together with the boleto, are
            // considered, and the first match is used.
            var multa = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa && destinos.Contains(x.DestinoEnum));

            if (multa == null)
            {
                // Without a fine, the field holds the integer text of NaoTemMulta and
                // PercentualMulta is left unset.
                detalhe.CampoMulta = TipoMultaEnum.NaoTemMulta.To<int>().ToString();
                return;
            }

            detalhe.CampoMulta = multa.CodigoInstrucao;
            // The same field takes the percentage when the instruction code equals the text of the
            // Percentual enum value. For any other code it takes the fixed amount.
            detalhe.PercentualMulta = multa.CodigoInstrucao == TipoMultaEnum.Percentual.To<int>().ToString()
                ? multa.Percentual
                : multa.Valor;
        }


        private string ObterNossoNumero(DocumentoCobranca documento)
        {
            // Sends "0" when the bank issues the boleto or generates the number and the action is
            // "01". Otherwise it sends the document's own number with symbols removed.
            return (documento.BancoEmiteBoleto || documento.BancoGeraNossoNumero) &&
                   this.ContaCorrenteCobranca.AcaoRemessa == "01"
                ? 0.ToString()
                : documento.NossoNumero.NoSimbols();
        }

        private string ObterChaveNfeSeNecessario(DocumentoCobranca documento)
        {
            // Uses the key of the first invoice only. It yields an empty string when there is no
            // list, the list is empty or the key is null.
            return documento.NotasFiscais?.FirstOrDefault()?.Chave ?? "";
        }

        private void PreencherDesconto(BsFactoringCob400Detalhe registroTransacao, DocumentoCobranca documento)
        {
            var destinos = new List<DestinoMensagenEnum>
                {DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa};
            var desconto =
                documento.Mensagens.FirstOrDefault(m =>
                    m.TipoEnum == TipoMensagemEnum.Desconto && destinos.Contains(m.DestinoEnum));
            
            if (desconto == null)
                return;

            // Written as six digits: day, month, then a two-digit year.
            registroTransacao.DataDesconto = desconto.Data.ToString("ddMMyy");
            registroTransacao.ValorDesconto = desconto.Valor;
        }

        private void PreencherSacadorAvalista(BsFactoringCob400Detalhe registroDetalhe1, DocumentoCobranca documento)
        {
            // Nothing is written when there is no guarantor or the guarantor has no name.
            if (documento.SacadorAvalista?.Nome == null)
                return;

            // A blank or missing tax id becomes fifteen zeros. A 14-character id gets one leading
            // zero, reaching 15.
            string codigoInscricao = string.IsNullOrEmpty(documento.SacadorAvalista.CnpjCpf?.NoSimbols()?.Trim())
                ? 0.ToString().PadLeft(15, '0')
                : documento.SacadorAvalista.CnpjCpf?.NoSimbols()?.Trim().PadLeft(15, '0');

            // The 15-character code and the upper-cased name are joined with no separator.
            registroDetalhe1.SacadorAvalista = codigoInscricao + documento.SacadorAvalista?.Nome?.ToUpper();
        }

        private static string ObterEnderecoCompletoDoSacado(DocumentoCobranca documento)
        {
            // Produces "type street, number - complement". Missing parts become empty text while
            // the separators stay, so with every part null the result after trimming is ", -".
            var enderecoCompleto =
                $"{documento.Sacado.TipoDeEndereco?.NoAccents()} " +
                $"{documento.Sacado?.Endereco?.NoAccents()}, " +
                $"{documento.Sacado.NumeroDoEndereco?.NoAccents()} - " +
                $"{documento.Sacado.ComplementoDoEndereco?.NoAccents()}";

            enderecoCompleto = enderecoCompleto.Trim().TrimStart();
            return enderecoCompleto;
        }

        private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico tipoInscricao)
        {
            // Any enum value not listed maps to "98".
            switch (tipoInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cnpj:
                    return "02";
                case EnumTipoDeInscricaoGenerico.Cpf:
                    return "01";
                case EnumTipoDeInscricaoGenerico.PisPasep:
                    return "03";
                case EnumTipoDeInscricaoGenerico.Outros:
                    return "99";
                default:
                    return "98";
            }
        }

        private int ObterSequencialRegistroNoArquivo()
        {
            // Pre-increment, so the caller receives the new value.
            return ++SequencialRegistroArquivo;
        }
    }
}
