/*
 * Builds a fixed-width CNAB 400 remittance file as a list of records, which the base class writes
 * through a FileHelpers MultiRecordEngine. The list is a header, then a type-1 detail per billing
 * document, each followed by an optional message detail, then a trailer. Every record takes its
 * number from one shared counter, so the order of the add calls sets the numbering: the header is
 * 1 and the trailer holds the highest number. Detail values come from the account
 * (ContaCorrenteCobranca) and from each document's fields and messages.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab400SOF.Registros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Arquivos.Layouts;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab400SOF
{
    public class RemessaBancoItauCob400Ixmevik : BaseGerarArquivoRemessaCobranca
    {
        /// <summary>
        /// Remittance action code for a new title entry. It decides whether message details are
        /// written and how the nosso número fields are filled, and the header reuses it as its
        /// service type.
        /// </summary>
        private const string AcaoRemessaEntradaTitulo = "01";

        public RemessaBancoItauCob400Ixmevik()
        {
            LayoutBancario = new BancoItauCob400LayoutIxmevik();
        }

        /// <summary>
        /// Shared running record number. It is raised only by ObterSequencialRegistroNoArquivo and
        /// is read by every record built here.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }

        /// <summary>
        /// The engine must know every record class that can be in the list, including the
        /// Detalhe1Ixmevik444 subtype used when a detail carries an NF-e key.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return
                new MultiRecordEngine(typeof(BancoItauCob400HeaderIxmevik), typeof(BancoItauCob400Detalhe1Ixmevik), typeof(BancoItauCob400Detalhe1Ixmevik444), typeof(BancoItauCob400Detalhe2Ixmevik), typeof(BancoItauCob400Detalhe4Ixmevik), typeof(BancoItauCob400TrailerIxmevik));
        }

        /// <summary>
        /// Header, details and trailer must be added in this order, because each one draws the next
        /// value from the shared counter as it is built.
        /// </summary>
        protected override IEnumerable CrieListaDeRegistros()
        {
            var listaRegistros = new List<object>();

            AdicioneHeader(listaRegistros);

            AdicioneRegistros(listaRegistros);

            AdicioneTrailler(listaRegistros);

            return listaRegistros;
        }

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            var header = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(header);
        }

        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            // For each document, detail 1 is built, and so numbered, before detail 2. A document
            // thus takes two consecutive numbers when it has messages, or one when it has none.
            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                var registroDetalhe = ObterRegistroDetalhe1(documento);
                listaDeRegistros.Add(registroDetalhe);

                var detalhe2 = ObterRegistroDetalhe2(documento);
                if (detalhe2 != null) listaDeRegistros.Add(detalhe2);
            }
        }

        /// <summary>
        /// Returns null, which means no record, unless the action is a title entry and the document
        /// has at least one fine, interest, protest or other message meant for the remittance.
        /// </summary>
        private BancoItauCob400Detalhe2Ixmevik ObterRegistroDetalhe2(DocumentoCobranca documento)
        {
            if (ContaCorrenteCobranca.AcaoRemessa != AcaoRemessaEntradaTitulo)
                return null;

            var tiposDeMensagens = new List<TipoMensagemEnum> { TipoMensagemEnum.Multa, TipoMensagemEnum.Juros, TipoMensagemEnum.Protesto, TipoMensagemEnum.Outras };
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var listaDeMensagens = documento.Mensagens.Where(x => tiposDeMensagens.Contains(x.TipoEnum) && destinoMensagenm.Contains(x.DestinoEnum)).ToList();

            if (!listaDeMensagens.Any())
                return null;

            var mensagemStr = new List<string>();
            listaDeMensagens.ForEach(m =>
            {
                // Text is stripped of accents and HTML tags and upper-cased before it fills a
                // message slot.
                mensagemStr.Add(m.Descricao.NoAccents().ToUpper().RemoverTagHtml());
            });

            // Only the first five qualifying messages are written, in the document's order. Any
            // after the fifth are dropped, and unused slots are left empty.
            var registroDetalhe = new BancoItauCob400Detalhe2Ixmevik
            {
                Mensagem1 = ObterMensagem(mensagemStr,1),
                Mensagem2 = ObterMensagem(mensagemStr, 2),
                Mensagem3 = ObterMensagem(mensagemStr, 3),
                Mensagem4 = ObterMensagem(mensagemStr, 4),
                Mensagem5 = ObterMensagem(mensagemStr, 5),
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
            };

            return registroDetalhe;
        }

        /// <summary>
        /// Maps a 1-based slot to the list, or to an empty string past its end. With three
        /// messages, slot 3 gives mensagens[2] and slot 4 gives "".
        /// </summary>
        private string ObterMensagem(List<string> mensagens, int indice)
        {
            return mensagens.Count < indice? string.Empty : mensagens[indice - 1];
        }

        private BancoItauCob400Detalhe1Ixmevik ObterRegistroDetalhe1(DocumentoCobranca documento)
        {
            // A null OutrasInformacoes2 gives portfolio "4". A blank value trims to an empty
            // string and is used as it is.
            string codigoCarteira = ContaCorrenteCobranca.OutrasInformacoes2?.Trim() ?? "4";

            BancoItauCob400Detalhe1Ixmevik registroDetalhe1;

            // Documents flagged for invoice data get the 444 subtype, which also carries the NF-e
            // key. Every field set below applies to both types.
            if(!documento.GerarRegistroNotaFiscalNaRemessa)
                registroDetalhe1 = new BancoItauCob400Detalhe1Ixmevik();
            else
            {
                registroDetalhe1 = new BancoItauCob400Detalhe1Ixmevik444
                {
                    ChaveNfe = ObterChaveNfeSeNecessario(documento)
                };

            }

            registroDetalhe1.EmpresaTipoInscricao = ObterTipoDeInscricao(ContaCorrenteCobranca.Cedente.TipoDeInscricao);
            registroDetalhe1.EmpresaInscricao = ContaCorrenteCobranca.Cedente.CnpjCpf.NoSimbols();
            // The bank code comes from the document's portfolio: "109" gives "341", anything else
            // gives "637". The nosso número rules below depend on this value.
            registroDetalhe1.Banco = ObterCodigoBanco(documento);
            registroDetalhe1.Convenio = ContaCorrenteCobranca.CodigoConvenio.NoSimbols();
            registroDetalhe1.Ocorrencia = ContaCorrenteCobranca.AcaoRemessa;
            registroDetalhe1.Aceite = documento.Aceito;
            registroDetalhe1.CodigoDaCarteira = codigoCarteira;

            // These instruction codes may be replaced later by PreencherProtestoPadrao.
            registroDetalhe1.Instrucao1 = documento.CodigoInstrucao1;
            registroDetalhe1.Instrucao2 = documento.CodigoInstrucao2;

            registroDetalhe1.SeuNumero = documento.NumeroControle;

            registroDetalhe1.DataEmissao = documento.DataDocumento;
            registroDetalhe1.DataVencimento = documento.DataVencimento;

            registroDetalhe1.NumeroDocumento = documento.NumeroDocumento.NoSimbols();

            registroDetalhe1.ValorDoTitulo = documento.ValorDocumento;

            registroDetalhe1.TipoInscricaoPagador = ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao);
            registroDetalhe1.InscricaoPagador = documento.Sacado.CnpjCpf.NoSimbols();

            registroDetalhe1.NomePagador = documento.Sacado.Nome.NoAccents().NoSimbols();
            registroDetalhe1.Endereco = ObterEnderecoCompletoDoSacado(documento);

            registroDetalhe1.Bairro = documento.Sacado.BairroDoFavorecido.NoAccents().NoSimbols().ToUpper();

            registroDetalhe1.Cep = documento.Sacado.Cep.NoAccents().NoSimbols();

            registroDetalhe1.Cidade = documento.Sacado.Cidade.NoAccents().ToUpper();
            registroDetalhe1.Estado = documento.Sacado.Uf.NoAccents().ToUpper();

            registroDetalhe1.Especie = documento.TipoDocumento;

            // The number is taken here, before any detail 2 for this document is built, so detail
            // 1 always precedes its message record in the numbering.
            registroDetalhe1.SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString();

            // The fill steps below overwrite each other's fields, so their order matters. Protest
            // defaults can replace Instrucao1, and the final instruction step can overwrite
            // DiasProtestoDevolucao.
            PreencherNossoNumeroDeAcordoComOBanco(documento, registroDetalhe1);

            PreencherDesconto1(registroDetalhe1, documento);

            PreencherProtestoPadrao(registroDetalhe1, documento);

            PreencherJurosMulta(registroDetalhe1, documento);

            PreencherInstrucaoProtestoBaixaNegativacao(documento, registroDetalhe1);

            return registroDetalhe1;
        }

        private void PreencherNossoNumeroDeAcordoComOBanco(DocumentoCobranca documento, BancoItauCob400Detalhe1Ixmevik registroDetalhe1)
        {
            if (ContaCorrenteCobranca.AcaoRemessa == AcaoRemessaEntradaTitulo)
            {
                // For bank 341 the last digit is removed, e.g. "12345678-9" becomes "12345678";
                // an empty number is kept as is.
                var nossoNumeroRemessaEntrada = registroDetalhe1.Banco == "341" && documento.NossoNumero.NoSimbols().Length > 0
                    ? documento.NossoNumero.NoSimbols().Substring(0, documento.NossoNumero.NoSimbols().Length - 1)
                    : documento.NossoNumero.NoSimbols();


                // On entry, the corresponding number is sent only when the company generates the
                // nosso número itself, that is when neither BancoEmiteBoleto nor
                // BancoGeraNossoNumero is set. Otherwise it is null. NossoNumero itself is not set
                // on entry.
                var nossoNumeroCorrespondente = !(documento.BancoEmiteBoleto || documento.BancoGeraNossoNumero)
                    ? nossoNumeroRemessaEntrada
                    : null;


                registroDetalhe1.NossoMumeroCorrespondente = nossoNumeroCorrespondente;
            }
            else
            {
                string nossoNumero;
                string nossoNumeroCorrespondente;

                // For actions other than entry with bank code 341, the main number prefers the
                // stored corresponding number, and the corresponding field gets the nosso número
                // without its last character.
                if (registroDetalhe1.Banco == "341")
                {

                    nossoNumero = !String.IsNullOrEmpty(documento.NossoNumeroCorrespondente)
                        ? documento.NossoNumeroCorrespondente.NoSimbols()
                        : documento.NossoNumero.NoSimbols();

                    nossoNumeroCorrespondente = documento.NossoNumero.NoSimbols().Substring(0, documento.NossoNumero.NoSimbols().Length - 1);
                }
                else
                {
                    nossoNumero = documento.NossoNumero.NoSimbols();
                    nossoNumeroCorrespondente = documento.NossoNumeroCorrespondente.NoSimbols();
                }

                // Leading zeros are removed from both numbers, so "00012345" becomes "12345". The
                // null-conditional keeps a null value null.
                registroDetalhe1.NossoNumero = nossoNumero?.TrimStart(new[] { '0' });
                registroDetalhe1.NossoMumeroCorrespondente = nossoNumeroCorrespondente?.TrimStart(new[] { '0' });

            }
        }

        private void PreencherDesconto1(BancoItauCob400Detalhe1Ixmevik registroDetalhe1, DocumentoCobranca documento)
        {
            // Only the first discount message meant for the remittance counts. Without one, both
            // discount fields stay unset.
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var mensagem = documento.Mensagens.FirstOrDefault(m => m.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagenm.Contains(m.DestinoEnum));
            if (mensagem == null) return;
            // The date is written as two-digit day, month and year with no separators.
            registroDetalhe1.DataLimiteDesconto = mensagem.Data.ToString("ddMMyy");
            registroDetalhe1.ValorDesconto = mensagem.Valor;
        }

        private string ObterCodigoBanco(DocumentoCobranca documento)
        {
            return documento.Carteira.Equals("109") ? "341" : "637";
        }

        private string ObterChaveNfeSeNecessario(DocumentoCobranca documento)
        {
            var chaveNfe = documento.NotasFiscais?.FirstOrDefault()?.Chave?.PadLeft(44, '0') ?? "";
            return chaveNfe;
        }

        private void PreencherProtestoPadrao(BancoItauCob400Detalhe1Ixmevik registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var mensagem = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagenm.Contains(x.DestinoEnum));
            if (mensagem == null) return;
            // Whether protest days are business days picks instruction "35" or "34". The number of
            // days comes from the message.
            var instrucao1 = documento.ProtestoDiasUteis ? "35" : "34";
            registroDetalhe1.Instrucao1 = instrucao1;
            registroDetalhe1.DiasProtestoDevolucao = mensagem.DiasAplicar.ToString();
        }

        private static void PreencherInstrucaoProtestoBaixaNegativacao(DocumentoCobranca documento, BancoItauCob400Detalhe1Ixmevik registroDetalhe1)
        {
            var instrucoesMensagem = new List<string> { "34", "35" };
            // This step reads the document's own instruction codes, not Instrucao1 as changed by
            // PreencherProtestoPadrao. It applies only when the document has no protest message
            // flag and DiasProtesto is positive.
            if (!documento.MensagemDeProtesto && documento.DiasProtesto > 0 && (instrucoesMensagem.Contains(documento.CodigoInstrucao1 ?? "") ||
                instrucoesMensagem.Contains(documento.CodigoInstrucao2 ?? "")))
            {
                registroDetalhe1.DiasProtestoDevolucao = documento.DiasProtesto.ToString();
            }

            // Checks run in sequence and each may overwrite DiasProtestoDevolucao. When several
            // match, return codes "02"/"03" beat protest, and negativação "66" beats both.
            var instrucoesDevolucao = new List<string> { "02", "03" };
            if (documento.DiasParaBaixaDevolucao > 0 && (instrucoesDevolucao.Contains(documento.CodigoInstrucao1 ?? "") ||
                instrucoesDevolucao.Contains(documento.CodigoInstrucao2 ?? "")))
            {
                registroDetalhe1.DiasProtestoDevolucao = documento.DiasParaBaixaDevolucao.ToString();
            }

            var instrucoesNegativacao = new List<string> { "66" };
            if (documento.DiasProtesto > 0 && (instrucoesNegativacao.Contains(documento.CodigoInstrucao1 ?? "") ||
                instrucoesNegativacao.Contains(documento.CodigoInstrucao2 ?? "")))
            {
                registroDetalhe1.DiasProtestoDevolucao = documento.DiasProtesto.ToString();
            }
        }

        private static string ObterEnderecoCompletoDoSacado(DocumentoCobranca documento)
        {
            // Null address parts add nothing to the concatenation, so the trim removes the
            // separator spaces left around empty parts at the ends.
            var endereco = new[]
            {
                documento.Sacado?.TipoDeEndereco?.NoAccents().ToUpper(),
                " ",
                documento.Sacado?.Endereco?.NoAccents().ToUpper(),
                " ",
                documento.Sacado?.NumeroDoEndereco?.NoAccents().ToUpper(),
                " ",
                documento.Sacado?.ComplementoDoEndereco?.NoAccents().ToUpper()
            };

            return string.Concat(endereco).RemovaSimbolos().Trim();
        }

        private void PreencherJurosMulta(BancoItauCob400Detalhe1Ixmevik registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var mensagem = documento.Mensagens.FirstOrDefault(f => f.TipoEnum == TipoMensagemEnum.Multa && destinoMensagenm.Contains(f.DestinoEnum));
            if (mensagem != null)
            {
                registroDetalhe1.CodigoMulta = mensagem.CodigoInstrucao;
                registroDetalhe1.DiasAplicarMulta = mensagem.DiasAplicar.ToString("00");
                // Multa type code decides the amount: percentage with four decimals or value with
                // two, with all commas and dots removed. For example, 2.5 percent formats as
                // "2.5000" and is written "25000", and a value of 12.30 is written "1230".
                registroDetalhe1.PercentualMulta = mensagem.CodigoInstrucao.To<int>() == TipoMultaEnum.Percentual.To<int>()
                    ? mensagem.Percentual.ToString("N4").RemoveCharacter(",."):
                    mensagem.Valor.ToString("N2").RemoveCharacter(",.") ;
            }
            else
            {
                // No fine message means fine code "0", and the other fine fields are left unset.
                registroDetalhe1.CodigoMulta = "0";
            }

            // Daily interest is taken from the first interest message. Without one, ValorJurosDia
            // keeps its default.
            var msgJuros = documento.Mensagens.FirstOrDefault(f => f.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(f.DestinoEnum));
            if (msgJuros != null)
            {
                registroDetalhe1.ValorJurosDia = msgJuros.Valor;
            }
        }

        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            var trailler = ObterTrailer();

            listaDeRegistros.Add(trailler);
        }

        private BancoItauCob400TrailerIxmevik ObterTrailer()
        {
            // Built last, so its number equals the total count of records in the file, itself
            // included.
            var trailer = new BancoItauCob400TrailerIxmevik
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().To<string>()
            };

            return trailer;
        }

        private BancoItauCob400HeaderIxmevik ObterRegistroHeaderArquivo()
        {
            // The company name is looked up by field name, ignoring case, in the custom fields of
            // only the first document. With no documents, no match or an empty value, the
            // cedente's name without accents, upper-cased, is used instead.
            var informacoesNome = ContaCorrenteCobranca.DocumentosCobranca.FirstOrDefault()
                ?.MeusCampos
                .FirstOrDefault(x => x.Nome?.ToUpper() == ContaCorrenteCobranca.CampoNomeCedenteRemessa.ToUpper());

            string nomeDeEmpresaCedente = string.IsNullOrEmpty(informacoesNome?.Valor?.ToString())
                ? ContaCorrenteCobranca.Cedente.Nome?.RemoverAcentos().ToUpper()
                : informacoesNome.Valor?.ToString().ToUpper();

            var header = new BancoItauCob400HeaderIxmevik
            {
                Banco = "637",
                NomeDoBanco = "BANCO IXMEVIK SA",
                CodigoRemessa = EnumTipoDeArquivo.Remessa.To<int>(),
                LiteralRemessa = "REMESSA",
                LiteralServico = "COBRANCA",
                TipoDeServico = AcaoRemessaEntradaTitulo,
                Convenio = ContaCorrenteCobranca.CodigoConvenio.NoSimbols(),
                DataGeracao = DateTime.Today,
                NomeDaEmpresa = nomeDeEmpresaCedente,
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
            };
            return header;
        }

        private int ObterSequencialRegistroNoArquivo()
        {
            // Pre-increment, so the first record built gets 1.
            return ++SequencialRegistroArquivo;
        }

        /// <summary>
        /// Maps the inscription type to the file code: CNPJ gives "2", CPF gives "1", and any other
        /// value gives "0".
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
