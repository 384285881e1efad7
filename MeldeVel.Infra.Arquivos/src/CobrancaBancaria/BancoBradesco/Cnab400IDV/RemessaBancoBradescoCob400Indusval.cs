/*
 * Builds a CNAB 400 collection remittance as a FileHelpers multi-record file. The file has one
 * header, then for each billing document of ContaCorrenteCobranca a detail-1 record and an
 * optional detail-2 record, then one trailer. CrieListaDeRegistros adds records in that file
 * order. One instance counter numbers each record as it is created, so the trailer's number equals
 * the count of records before it plus one. Messages only count toward the records when their
 * destination is BoletoERemessa or Remessa. The first discount message goes to detail-1, and the
 * second and third go to detail-2.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400IDV
{
    public class RemessaBancoBradescoCob400Indusval : BaseGerarArquivoRemessaCobranca
    {
        /// <summary>
        /// Only ObterSequencialRegistroNoArquivo changes this counter. Because nothing here resets
        /// it, building the list twice on one instance continues numbering from the previous run.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }

        public RemessaBancoBradescoCob400Indusval()
        {
            // Sets the layout object held by the base class for this bank variant.
            LayoutBancario = new BancoBradescoCob400LayoutIndusval();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // The engine can only read or write the four record classes listed here. A new record
            // type must be added here as well as to the list.
            var recordTypes = new[] { typeof(Registros.BancoBradescoCob400HeaderIndusval), typeof(Registros.BancoBradescoCob400Detalhe1Indusval), typeof(Registros.BancoBradescoCob400Detalhe2Indusval), typeof(Registros.BancoBradescoCob400TrailerIndusval) };
            return new MultiRecordEngine(recordTypes);
        }

        protected override IEnumerable CrieListaDeRegistros()
        {
            // The order of these calls sets both the record order and the sequence numbers: header
            // first, details next, trailer last.
            var registros = new List<object>();

            AdicioneHeader(registros);

            AdicioneRegistros(registros);

            AdicioneTrailler(registros);

            return registros;
        }

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            var header = ObterRegistroHeaderArquivo();

            listaDeRegistros.Add(header);
        }

        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                // Detail-1 takes its sequence number before detail-2 is built, so the pair for one
                // document is numbered consecutively.
                var registroDetalhe1 = ObterRegistroDetalhe1(documento);

                listaDeRegistros.Add(registroDetalhe1);

                var registroDetalhe2 = ObterRegistroDetalhe2(documento);

                // Documents without extra discounts, protest or other messages get no detail-2 and
                // use no sequence number.
                if(registroDetalhe2 != null)
                    listaDeRegistros.Add(registroDetalhe2);
            }
        }

        private Registros.BancoBradescoCob400Detalhe2Indusval ObterRegistroDetalhe2(DocumentoCobranca documento)
        {
            var tiposDeMensagens = new List<TipoMensagemEnum> { TipoMensagemEnum.Protesto, TipoMensagemEnum.Outras };

            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };

            // Skip(1) drops the first discount message, which PreencherDesconto1 already wrote to
            // detail-1. With discount messages A, B and C, this list holds B and C. A fourth
            // message or later one is not written.
            var mensagensDeDesconto = documento.Mensagens.Where(x => x.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagenm.Contains(x.DestinoEnum)).Skip(1)
                                                         .ToList();

            var mensagensDeDemais = documento.Mensagens.Where(x => tiposDeMensagens.Contains(x.TipoEnum) && destinoMensagenm.Contains(x.DestinoEnum))
                                             .ToList();

            // Returns before the sequence number is taken, so skipped records leave no gap in the
            // numbering.
            if (!mensagensDeDesconto.Any() && !mensagensDeDemais.Any())
                return null;

            var registro = new Registros.BancoBradescoCob400Detalhe2Indusval
                           {
                               SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
                           };

            // This is the second discount message overall, as the first was skipped above.
            var primeiroDesconto = mensagensDeDesconto.FirstOrDefault();

            if (primeiroDesconto != null)
            {
                registro.DataDesconto2 = primeiroDesconto.Data.ToString("ddMMyy");
                registro.ValorDesconto2 += primeiroDesconto.Valor;
            }

            // This is the third discount message overall. Later ones are dropped.
            var outroDesconto = mensagensDeDesconto.Skip(1)
                                                   .FirstOrDefault();
            if (outroDesconto != null)
            {
                registro.DataDesconto3 = outroDesconto.Data.ToString("ddMMyy");
                registro.ValorDesconto3 = outroDesconto.Valor;
            }

            // Mensagem3 takes only the first protest message and Mensagem4 only the first "Outras"
            // message. Its text is upper-cased and passed through RemoverTagHtml.
            var mensagem1 = mensagensDeDemais.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagenm.Contains(x.DestinoEnum));

            if (mensagem1 != null)
            {
                registro.Mensagem3 = mensagem1.Descricao.ToUpper().RemoverTagHtml();
            }

            var mensagem2 = mensagensDeDemais.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Outras && destinoMensagenm.Contains(x.DestinoEnum));
            if (mensagem2 != null)
            {
                registro.Mensagem4 = mensagem2.Descricao.ToUpper().RemoverTagHtml();
            }

            registro.NossoNumero = documento.NossoNumero.NoSimbols();
            // Keeps only the text before the first hyphen, so an agency "1234-5" becomes "1234".
            // The account number is split the same way, and its digit comes from a separate field.
            registro.Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0];
            registro.NumeroCarteira = ContaCorrenteCobranca.Carteira.Codigo;
            registro.ContaCorrente = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0];
            registro.ContaCorrenteDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta;

            // Runs last so the document's own payee agency and account replace the account values
            // set just above.
            PreencherQuandoOCedenteDoArquivoForDiferenteDoBoleto(documento, registro);

            return registro;
        }

        /// <summary>
        /// Only detail-2 is affected; detail-1 has no agency or account fields set here.
        /// </summary>
        private static void PreencherQuandoOCedenteDoArquivoForDiferenteDoBoleto(DocumentoCobranca documento, Registros.BancoBradescoCob400Detalhe2Indusval registroDetalhe2)
        {
            // Nothing is overridden unless the document is flagged as having a different payee and
            // carries a non-empty agency.
            if (!documento.CendenteDifBoleto || string.IsNullOrEmpty(documento.AgenciaCedente))
                return;

            registroDetalhe2.Agencia = documento.AgenciaCedente.Split('-')[0];

            // A blank or whitespace-only account keeps the collection account set earlier, while
            // the agency override still applies.
            if (string.IsNullOrEmpty(documento.ContaCedente?.Trim()))
                return;

            var array = documento.ContaCedente.Split('-');
            registroDetalhe2.ContaCorrente = array[0];

            // With "98765-4" the account becomes "98765" and the digit "4". With "98765" the
            // earlier digit stays.
            if (array.Length > 1)
            {
                registroDetalhe2.ContaCorrenteDigito = array[1];
            }
        }

        private Registros.BancoBradescoCob400Detalhe1Indusval ObterRegistroDetalhe1(DocumentoCobranca documento)
        {
            // Fields set in this initializer are defaults; the Preencher calls below may overwrite
            // discount date and value, interest rate, Instrucao1 and the guarantor.
            var registro = new Registros.BancoBradescoCob400Detalhe1Indusval
                           {
                               TipoInscricaoEmpresa = ObterTipoDeInscricao(documento.Cedente.TipoDeInscricao),
                               InscricaoDaEmpresa = documento.Cedente.CnpjCpf.NoSimbols(),
                               Convenio = documento.CodigoConvenio,
                               Aceite = documento.Aceito,
                               CodigoOcorrencia = ContaCorrenteCobranca.AcaoRemessa,
                               Instrucao1 = documento.CodigoInstrucao1,
                               Instrucao2 = documento.CodigoInstrucao2,
                               SeuNumero = documento.NumeroControle,
                               NossoNumero = ObterNossoNumero(documento),
                               DataEmissao = documento.DataDocumento,
                               DataVencimento = documento.DataVencimento,
                               NumeroDoDocumento = documento.NumeroDocumento.RemoveCharacter("_", " "),
                               ValorDoTitulo = documento.ValorDocumento,
                               TipoInscricaoPagador = ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao),
                               InscricaoPagador = documento.Sacado.CnpjCpf.NoSimbols(),
                               NomePagador = documento.Sacado.Nome.NoAccents().NoSimbols(),
                               Endereco = ObterEnderecoCompletoSacado(documento),
                               Bairro = documento.Sacado.BairroDoFavorecido?.NoAccents()
                                                                           ?.ToUpper(),
                               Cidade = documento.Sacado?.Cidade?.NoAccents()
                                                  .ToUpper(),
                               Uf = documento.Sacado?.Uf?.NoAccents()
                                               .ToUpper(),
                               Cep = documento.Sacado.Cep.NoAccents().NoSimbols(),
                               DataLimiteDesconto = documento.ValorDesconto > 0.00M ? documento.DataVencimento.ToString("ddMMyy") : "",
                               ValorDesconto = documento.ValorDesconto,
                               Especie = documento.TipoDocumento,
                               SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
                               ValorAbatimento = documento.ValorAbatimento,
                               CodigoOperacao = "4",
                           };

            PreencherDesconto1(registro, documento);

            PreencherJuros(registro, documento);

            // Must run after the initializer because it replaces Instrucao1 with "06" whenever a
            // protest message exists.
            PreencherProtesto(registro, documento);

            PreencherSacadorAvalista(registro, documento);

            return registro;
        }

        private string ObterNossoNumero(DocumentoCobranca documento)
        {
            // Returns an empty string only for action "01" when the bank issues the slip or
            // generates the number. In every other case it returns the document's number with
            // symbols removed.
            return ((documento.BancoEmiteBoleto || documento.BancoGeraNossoNumero) && ContaCorrenteCobranca.AcaoRemessa == "01") ? string.Empty : documento.NossoNumero.NoSimbols();
        }

        private void PreencherDesconto1(Registros.BancoBradescoCob400Detalhe1Indusval registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var mensagemDesconto = documento.Mensagens.FirstOrDefault(m => m.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagenm.Contains(m.DestinoEnum));
            if (mensagemDesconto == null)
                return;

            // Date written as two-digit day, month and year, e.g. 7 March 2024 becomes "070324".
            registroDetalhe1.DataLimiteDesconto = mensagemDesconto.Data.ToString("ddMMyy");
            registroDetalhe1.ValorDesconto = mensagemDesconto.Valor;
        }

        private void PreencherProtesto(Registros.BancoBradescoCob400Detalhe1Indusval registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var mensagemProtesto = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagenm.Contains(x.DestinoEnum));
            if (mensagemProtesto == null)
                return;

            registroDetalhe1.Instrucao1 = "06";
            // Format "00" pads single digits, so 5 days becomes "05".
            registroDetalhe1.DiasProtesto = mensagemProtesto.DiasAplicar.ToString("00");
        }

        private void PreencherJuros(Registros.BancoBradescoCob400Detalhe1Indusval registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var mensagem = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(x.DestinoEnum));
            if (mensagem == null)
                return;

            // Only the first matching interest message is used, and its percentage is copied as
            // is.
            registroDetalhe1.TaxaMensalJuros = mensagem.Percentual;
        }

        private void PreencherSacadorAvalista(Registros.BancoBradescoCob400Detalhe1Indusval registroDetalhe1, DocumentoCobranca documento)
        {
            // Returns when either the guarantor or its name is null, so the field keeps its
            // default.
            if (documento.SacadorAvalista?.Nome == null)
                return;

            var sacadorAvalista = documento.SacadorAvalista?.Nome?.ToUpper() ?? "";
            registroDetalhe1.SacadorAvalistaEComplemento = sacadorAvalista;
        }

        private static string ObterEnderecoCompletoSacado(DocumentoCobranca documento)
        {
            // Null pieces become empty text but their separators stay. For example, a missing
            // complement leaves the result ending in " -" after Trim.
            return $"{documento.Sacado?.TipoDeEndereco?.NoAccents().ToUpper()} {documento.Sacado?.Endereco?.NoAccents().ToUpper()}, {documento.Sacado?.NumeroDoEndereco?.NoAccents().ToUpper()} - {documento.Sacado?.ComplementoDoEndereco?.NoAccents().ToUpper()}".Trim().TrimStart();
        }

        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            var trailler = ObterTrailer();

            listaDeRegistros.Add(trailler);
        }

        private Registros.BancoBradescoCob400TrailerIndusval ObterTrailer()
        {
            // The last counter value, so on a fresh instance it equals the total number of records
            // including this trailer.
            var registro = new Registros.BancoBradescoCob400TrailerIndusval
                           {
                               SequencialArquivo = ObterSequencialRegistroNoArquivo().To<string>()
                           };

            return registro;
        }

        private Registros.BancoBradescoCob400HeaderIndusval ObterRegistroHeaderArquivo()
        {
            var registro = new Registros.BancoBradescoCob400HeaderIndusval
                           {
                               Banco = "653",
                               Operacao = EnumTipoDeArquivo.Remessa.To<int>(),
                               LiteralRemessa = "REMESSA",
                               LiteralServico = "COBRANCA",
                               TipoDeServico = "01",
                               Convenio = ContaCorrenteCobranca.CodigoConvenio.RemovaEspacos()
                                                               .RemovaSimbolos(),
                               DataGeracao = DateTime.Today,
                               NomeDaEmpresa = ContaCorrenteCobranca.Cedente.Nome.RemoverAcentos()
                                                                    .ToUpper(),
                               NomeDoBanco = "BANCO INDUSVAL SA",
                               SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
                           };

            return registro;
        }

        private int ObterSequencialRegistroNoArquivo()
        {
            // Pre-increment returns the new value, so the first call returns 1.
            return ++SequencialRegistroArquivo;
        }

        /// <summary>
        /// Used for both payee and payer. CNPJ maps to "2", CPF to "1", and any other value to "0".
        /// </summary>
        private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
        {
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
