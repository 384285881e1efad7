/*
 * Builds a Unicred CNAB400 remittance as an ordered list of records for a FileHelpers
 * MultiRecordEngine. The list holds one header, then a type-1 detail for each billing document,
 * each optionally followed by a type-5 e-mail record, then one trailer. Every record takes its
 * sequence number from one counter that is incremented before use. The order of the calls in
 * CrieListaDeRegistros therefore decides the numbering, and the header gets 1. The counter lives
 * on the instance and is only ever incremented, so a second build on the same instance continues
 * from where the first stopped. Account, action, agreement and documents come from the inherited
 * ContaCorrenteCobranca.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoUnicred.Cnab400.Registros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoUnicred.Cnab400
{
    public class RemessaBancoUnicredCob400 : BaseGerarArquivoRemessaCobranca
    {
        /// <summary>
        /// Used as TipoDeServico in the header. It is also the only remittance action for which
        /// type-5 e-mail records are written.
        /// </summary>
        private const string AcaoRemessaEntradaTitulo = "01";

        /// <summary>
        /// Holds the last sequence number handed out. It starts at 0.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }

        public RemessaBancoUnicredCob400()
        {
            LayoutBancario = new BancoUnicredCob400Layout();
        }

        /// <summary>
        /// Every object placed in the list from CrieListaDeRegistros must be one of these four
        /// record types for the engine to write it.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
            => new MultiRecordEngine(
                                     typeof(BancoUnicredCob400Header),
                                     typeof(BancoUnicredCob400Detalhe1),
                                     typeof(BancoUnicredCob400Detalhe5),
                                     typeof(BancoUnicredCob400Trailer));

        protected override IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<object>();

            // With two documents that both get e-mail records, the header is 1, the details are 2
            // to 5 and the trailer is 6.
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
            // An empty document list gives just a header numbered 1 and a trailer numbered 2.
            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                var registroDetalhe1 = ObterRegistroDetalhe1(documento);
                listaDeRegistros.Add(registroDetalhe1);

                // Built after the type-1 detail so it takes the next sequence number and sits
                // directly below it.
                var registroDetalhe5Opcional = ObterRegistroDetalhe5OpcionalEmail(documento);
                if (registroDetalhe5Opcional != null) listaDeRegistros.Add(registroDetalhe5Opcional);
            }
        }

        private BancoUnicredCob400Detalhe5 ObterRegistroDetalhe5OpcionalEmail(DocumentoCobranca documento)
        {
            // All three checks run before the counter is touched, so a skipped e-mail record
            // leaves no gap in the numbering.
            if (ContaCorrenteCobranca.AcaoRemessa != AcaoRemessaEntradaTitulo) return null;
            if (!documento.BancoEnviaBoletoPorEmail) return null;
            if (string.IsNullOrEmpty(documento.Sacado.EnderecoDeEmail)) return null;

            var registro = new BancoUnicredCob400Detalhe5
                                 {
                                     EmailDoPagador = documento.Sacado.EnderecoDeEmail,
                                     SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
                                 };

            return registro;
        }

        private BancoUnicredCob400Detalhe1 ObterRegistroDetalhe1(DocumentoCobranca documento)
        {
            BancoUnicredCob400Detalhe1 registroDetalhe1;
            // Agency and account keep only the text before the first hyphen, so "1234-5" becomes
            // "1234"; a value with no hyphen is kept whole. Name, district and city are
            // upper-cased and stripped of accents and symbols. When ValorDesconto is above zero,
            // the discount deadline defaults to the due date written as six ddMMyy digits;
            // otherwise it is empty. The counter is called exactly once here.
            var registroEmMemoria = new BancoUnicredCob400Detalhe1
                                          {
                                              Banco = ContaCorrenteCobranca.Banco,
                                              Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0],
                                              AgenciaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaAgencia,
                                              Conta = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0],
                                              ContaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta.NoSimbols(),
                                              CodigoCarteira = documento.Carteira,
                                              Ocorrencia = ContaCorrenteCobranca.AcaoRemessa,
                                              SeuNumero = documento.NumeroControle,
                                              DataEmissao = documento.DataDocumento,
                                              DataVencimento = documento.DataVencimento,
                                              NumeroDocumento = documento.NumeroDocumento.RemoveCharacter("_", " "),
                                              ValorDoTitulo = documento.ValorDocumento,
                                              TipoInscricaoPagador = ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao).To<int>(),
                                              InscricaoPagador = documento.Sacado.CnpjCpf.RemovaSimbolos(),
                                              NomePagador = documento.Sacado.Nome.ToUpper().NoAccents().NoSimbols(),
                                              Endereco = ObterEnderecoCompletoSacado(documento),
                                              Bairro = documento.Sacado.BairroDoFavorecido.ToUpper().NoAccents().NoSimbols(),
                                              Cep = documento.Sacado.Cep.NoAccents().NoSimbols(),
                                              Cidade = documento.Sacado.Cidade.ToUpper().NoAccents().NoSimbols(),
                                              Estado = documento.Sacado.Uf.NoAccents().NoSimbols(),
                                              DataLimiteDesconto = documento.ValorDesconto > 0 ? documento.DataVencimento.ToString("ddMMyy") : "",
                                              ValorDesconto = documento.ValorDesconto,
                                              SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
                                              ValorAbatimento = documento.ValorAbatimento
                                          };

            // Both variables refer to the same object, so the helpers below change the record that
            // is returned.
            registroDetalhe1 = registroEmMemoria;

            // Nosso número is sent only when the bank neither issues the boleto nor generates the
            // number; otherwise the field keeps its default.
            if (!documento.BancoEmiteBoleto && !documento.BancoGeraNossoNumero)
            {
                registroDetalhe1.NossoNumero = documento.NossoNumero.NoSimbols();
            }

            // These helpers run after the initializer, so a Desconto message overrides the default
            // discount date and value set above.
            PreencherJurosEMulta(registroDetalhe1, documento);
            PreencherProtestoSeNecessario(registroDetalhe1, documento);
            PreencherDescontoSeNecessario(registroDetalhe1, documento);
            PreencherSacadorAvalistaSeNecessario(registroDetalhe1, documento);

            return registroDetalhe1;
        }

        private void PreencherDescontoSeNecessario(BancoUnicredCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            // Only the first Desconto message aimed at the remittance, or at boleto and
            // remittance, is used. Without one, the values from the initializer stay.
            var tiposDeMensagens = new List<TipoMensagemEnum> { TipoMensagemEnum.Desconto };
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var mensagens = documento.Mensagens.Where(x => tiposDeMensagens.Contains(x.TipoEnum) && destinoMensagenm.Contains(x.DestinoEnum)).ToList();
            var mensagemDescontoDoTitulo = mensagens.FirstOrDefault();

            if (mensagemDescontoDoTitulo == null) return;

            registroDetalhe1.DataLimiteDesconto = mensagemDescontoDoTitulo.Data.ToString("ddMMyy");
            registroDetalhe1.ValorDesconto = mensagemDescontoDoTitulo.Valor;
        }

        private void PreencherSacadorAvalistaSeNecessario(BancoUnicredCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            // Skipped when there is no sacador avalista or its name is null. Otherwise the
            // CPF/CNPJ digits are left-padded with zeros to 15 and the name follows directly, so
            // "12345678901" gives "000012345678901" plus the name. An empty document gives the
            // name alone.
            if (documento.SacadorAvalista?.Nome == null) return;

            var sacadorAvalistaCnpjCpf = string.IsNullOrEmpty(documento.SacadorAvalista?.CnpjCpf?.NoSimbols()?.Trim())
                                             ? ""
                                             : documento.SacadorAvalista?.CnpjCpf?.NoSimbols()?.Trim().PadLeft(15, '0');
            sacadorAvalistaCnpjCpf += documento.SacadorAvalista?.Nome ?? " ";

            registroDetalhe1.SacadorAvalista = sacadorAvalistaCnpjCpf;
        }

        private static string ObterEnderecoCompletoSacado(DocumentoCobranca documento)
        {
            // A null part becomes empty in the interpolation but its separator remains. For
            // example "RUA", "A", "10" and a null complement give "RUA A, 10 -" after Trim.
            // Accents are removed here, but symbols are not, unlike the other address fields.
            var retorno = string.Concat(new[]
                          {
                              $"{documento.Sacado.TipoDeEndereco?.ToUpper().NoAccents()}",
                              " ",
                              $"{documento.Sacado?.Endereco?.ToUpper().NoAccents()}",
                              ", ",
                              $"{documento.Sacado.NumeroDoEndereco?.ToUpper().NoAccents()}",
                              " - ",
                              $"{documento.Sacado.ComplementoDoEndereco?.ToUpper().NoAccents()}"
                          }).Trim();
            retorno = retorno.TrimStart();
            return retorno;
        }

        /// <summary>
        /// Takes the first juros message aimed at the remittance. Its instruction code goes through
        /// int, so "01" is written as "1", and its Valor becomes the mora value. With no juros
        /// message, mora type is the fixed code 5 and no mora value is set.
        /// </summary>
        private void PreencherJurosEMulta(BancoUnicredCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            var tiposDeMensagens = new List<TipoMensagemEnum> { TipoMensagemEnum.Juros, TipoMensagemEnum.Multa };
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var mensagens = documento.Mensagens.Where(x => tiposDeMensagens.Contains(x.TipoEnum) && destinoMensagenm.Contains(x.DestinoEnum)).ToList();
            var mensagemJuros = mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros);
            if (mensagemJuros != null)
            {
                registroDetalhe1.TipoValorMora = mensagemJuros.CodigoInstrucao.To<int>().ToString();
                registroDetalhe1.ValorDaMora = mensagemJuros.Valor;
            }
            else
            {
                registroDetalhe1.TipoValorMora = "5";
            }

            var mensagemMulta = mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa);
            if (mensagemMulta == null)
            {
                registroDetalhe1.CodigoMulta = "3"; // Sem multa
                return;
            }

            // A multa counts as a percentage when its instruction code equals
            // TipoMultaEnum.Percentual. Then Percentual is written; otherwise Valor is written.
            // The value is formatted with two decimals, stripped by RemoveCharacter, and
            // left-padded with zeros to 10 characters. PadLeft does not shorten longer strings.
            var multaEmPercentual = mensagemMulta.CodigoInstrucao.To<int>() == TipoMultaEnum.Percentual.To<int>();

            registroDetalhe1.CodigoMulta = mensagemMulta.CodigoInstrucao.To<int>().ToString();
            var emPercentual = multaEmPercentual ? mensagemMulta.Percentual.ToString("N2").RemoveCharacter(",.", "") : mensagemMulta.Valor.ToString("N2").RemoveCharacter(",.", "");
            registroDetalhe1.ValorDaMulta = emPercentual.PadLeft(10, '0');
        }

        private void PreencherProtestoSeNecessario(BancoUnicredCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            // Days are written with at least two digits, so 5 becomes "05". NaoProtestar and any
            // unlisted value both give code 3 and leave DiasParaProtesto unset.
            switch (documento.ProtestoNegativacao)
            {
                case TipoProtestoNegativacaoEnum.Protestar:
                    registroDetalhe1.CodigoProtesto = "1";
                    registroDetalhe1.DiasParaProtesto = documento.DiasProtesto.ToString("00");
                    break;
                case TipoProtestoNegativacaoEnum.ProtestarEmDiaUteis:
                    registroDetalhe1.CodigoProtesto = "2";
                    registroDetalhe1.DiasParaProtesto = documento.DiasProtesto.ToString("00");
                    break;
                case TipoProtestoNegativacaoEnum.NaoProtestar:
                    registroDetalhe1.CodigoProtesto = "3";
                    break;
                case TipoProtestoNegativacaoEnum.Negativar:
                    registroDetalhe1.CodigoProtesto = "4";
                    registroDetalhe1.DiasParaProtesto = documento.DiasProtesto.ToString("00");
                    break;
                default:
                    registroDetalhe1.CodigoProtesto = "3";
                    break;
            }
        }

        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            var registroTrailer = ObterTrailer();

            listaDeRegistros.Add(registroTrailer);
        }

        /// <summary>
        /// Built last, so its number equals the total record count, trailer included.
        /// </summary>
        private BancoUnicredCob400Trailer ObterTrailer()
        {
            var retorno = new BancoUnicredCob400Trailer
                          {
                              SequencialArquivo = ObterSequencialRegistroNoArquivo().To<string>()
                          };

            return retorno;
        }

        /// <summary>
        /// Built first in CrieListaDeRegistros, so it takes sequence 1. DataGeracao is the local
        /// date at build time.
        /// </summary>
        private BancoUnicredCob400Header ObterRegistroHeaderArquivo()
            => new BancoUnicredCob400Header
               {
                   Banco = "136",
                   Operacao = EnumTipoDeArquivo.Remessa.To<int>(),
                   LiteralRemessa = "REMESSA",
                   LiteralServico = "COBRANCA",
                   TipoDeServico = AcaoRemessaEntradaTitulo,
                   CodigoConvenio = ContaCorrenteCobranca.CodigoConvenio,
                   DataGeracao = DateTime.Today,
                   NomeDaEmpresa = ContaCorrenteCobranca.Cedente.Nome.RemoverAcentos(),
                   NomeDoBanco = "UNICRED",
                   NumeroDaRemessa = ContaCorrenteCobranca.NumeroRemessa.ToString(),
                   SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
               };

        /// <summary>
        /// Pre-increment returns the new value, so the first call gives 1.
        /// </summary>
        private int ObterSequencialRegistroNoArquivo() => ++SequencialRegistroArquivo;

        /// <summary>
        /// Any value other than Cnpj or Cpf maps to "0". The caller converts the returned string to
        /// int.
        /// </summary>
        private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
        {
            switch (cendenteTipoDeInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cnpj: return TipoInscriacaoBancoUnicred.Cnpj;
                case EnumTipoDeInscricaoGenerico.Cpf: return TipoInscriacaoBancoUnicred.Cpf;
                default: return TipoInscriacaoBancoUnicred.NaoInformado;
            }
        }
    }
}
