/*
 * Builds the list of CNAB 400 remittance records for Banco Pine (bank code 643) and the
 * FileHelpers engine that writes them. The list holds one header, then the records for each
 * collection document, then one trailer. Each document gets a type 1 detail, plus a type 2 message
 * record and a type 4 invoice-key record when it has data for them. Every record takes its
 * sequence number from one shared counter at the moment it is built, so records must be built in
 * the same order they are added to the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoPine.Cnab400.Registros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Arquivos.NotasFiscais;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoPine.Cnab400
{
    public class RemessaBancoPineCob400 : BaseGerarArquivoRemessaCobranca
    {
        /// <summary>
        /// Compared with ValorDesconto to decide whether the type 1 record gets a default discount
        /// deadline.
        /// </summary>
        private const Int32 Zero = 0;

        /// <summary>
        /// Shared record counter, starting at 0 on a new instance and increased once per record
        /// built. It is not reset in this class, so a second list built on the same instance would
        /// continue the numbering.
        /// </summary>
        private Int32 SequencialRegistroArquivo { get; set; }

        /// <summary>
        /// Sets the bank layout used by the base class.
        /// </summary>
        public RemessaBancoPineCob400()
        {
            LayoutBancario = new BancoPineCob400Layout();
        }

        /// <summary>
        /// Registers the five record classes this remittance can contain; every object put in the
        /// list must be one of these types for the engine to write it.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine(typeof(BancoPineCob400Header),
                typeof(BancoPineCob400Detalhe1),
                typeof(BancoPineCob400Detalhe2),
                typeof(BancoPineCob400Detalhe4),
                typeof(BancoPineCob400Trailer));
        }

        /// <summary>
        /// The three steps run in this order because each record's sequence number comes from the
        /// counter as it is built. With a fresh instance, the header gets 1 and the trailer gets
        /// the last number.
        /// </summary>
        protected override System.Collections.IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<object>();

            AdicioneHeader(listaDeRegistros);

            AdicioneRegistros(listaDeRegistros);

            AdicioneTrailler(listaDeRegistros);

            return listaDeRegistros;
        }

        /// <summary>
        /// Pre-increments the counter, so the first call returns 1.
        /// </summary>
        private Int32 ObterSequencialRegistroNoArquivo()
        {
            var sequencialRegistroArquivo = ++SequencialRegistroArquivo;
            return sequencialRegistroArquivo;
        }

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            var registroHeader = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(registroHeader);
        }

        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            // Per document, records are added as type 1, then type 2, then type 4. For example,
            // two documents where only the first has remittance messages give header 1, detail1 2,
            // detail2 3, detail1 4, trailer 5.
            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                var registroDetalhe1 = ObterRegistroDetalhe1(documento);
                listaDeRegistros.Add(registroDetalhe1);

                var registroDetalhe2 = ObterRegistroDetalhe2(documento);
                // Type 2 and type 4 are optional; when a builder returns null, no number was
                // taken, so the sequence has no gaps.
                if (registroDetalhe2 != null)
                    listaDeRegistros.Add(registroDetalhe2);

                var registroDetalhe4 = ObterRegistroDeltalhe4NotaFiscal(documento);
                if (registroDetalhe4 != null)
                    listaDeRegistros.Add(registroDetalhe4);
            }
        }

        /// <summary>
        /// Returns null when the document does not ask for invoice data or has no invoices.
        /// Otherwise it carries up to three access keys from the first three invoices; any further
        /// invoices are left out.
        /// </summary>
        private BancoPineCob400Detalhe4 ObterRegistroDeltalhe4NotaFiscal(DocumentoCobranca documento)
        {
            if (!documento.GerarRegistroNotaFiscalNaRemessa)
                return null;

            var primeiraNotaFiscal = documento.NotasFiscais.FirstOrDefault();

            if (primeiraNotaFiscal == null)
                return null;

            // The sequence number is taken only after an invoice is known to exist, so a skipped
            // record never takes a number.
            var registroDetalhe4 = new BancoPineCob400Detalhe4
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
                ChaveAcesso1 = primeiraNotaFiscal.Chave
            };

            var segundaNotaFiscal = documento.NotasFiscais.Skip(1).FirstOrDefault();

            if (segundaNotaFiscal == null)
                return registroDetalhe4;

            registroDetalhe4.ChaveAcesso2 = segundaNotaFiscal.Chave;

            var terceiraNotaFiscal = documento.NotasFiscais.Skip(2).FirstOrDefault();

            if (terceiraNotaFiscal == null)
                return registroDetalhe4;

            registroDetalhe4.ChaveAcesso3 = terceiraNotaFiscal.Chave;

            return registroDetalhe4;
        }

        private BancoPineCob400Detalhe2 ObterRegistroDetalhe2(DocumentoCobranca documento)
        {
            // When the bank issues the boleto, no type 2 record is produced.
            if (documento.BancoEmiteBoleto)
                return null;

            // Only fine, interest, protest and other messages aimed at the remittance are kept;
            // the first Outras one fills Mensagem4.
            var tiposDeMensagens = new List<TipoMensagemEnum>
            {
                TipoMensagemEnum.Multa,
                TipoMensagemEnum.Juros,
                TipoMensagemEnum.Protesto,
                TipoMensagemEnum.Outras
            };

            // Only messages aimed at the remittance, alone or together with the boleto, are used;
            // the same destination list is rebuilt in each Preencher method.
            var destinoMensagenm = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };

            var mensagensDoDocumento = documento.Mensagens
                .Where(x => tiposDeMensagens.Contains(x.TipoEnum)
                            && destinoMensagenm.Contains(x.DestinoEnum)).ToList();

            // With no matching message, the method returns null before touching the counter.
            if (!mensagensDoDocumento.Any())
                return null;

            var registroDetalhe2 = new BancoPineCob400Detalhe2
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
            };

            // Fine, interest and protest messages fill Mensagem1 to Mensagem3, taking the first of
            // each type. Each text is uppercased and stripped of HTML tags; a slot with no message
            // stays unset.
            var mensagemDeMulta = mensagensDoDocumento
                .FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa
                                     && destinoMensagenm.Contains(x.DestinoEnum));
            if (mensagemDeMulta != null)
            {
                registroDetalhe2.Mensagem1 = mensagemDeMulta.Descricao
                                                .ToUpper()
                                                .RemoverTagHtml();
            }

            var mensagemDeJuros = mensagensDoDocumento
                .FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros
                                     && destinoMensagenm.Contains(x.DestinoEnum));
            if (mensagemDeJuros != null)
            {
                registroDetalhe2.Mensagem2 = mensagemDeJuros.Descricao
                                                .ToUpper()
                                                .RemoverTagHtml();
            }

            var mensagemDeProtesto = mensagensDoDocumento
                .FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Protesto
                                     && destinoMensagenm.Contains(x.DestinoEnum));
            if (mensagemDeProtesto != null)
            {
                registroDetalhe2.Mensagem3 = mensagemDeProtesto.Descricao
                                                .ToUpper()
                                                .RemoverTagHtml();
            }

            var mensagemDeOutras = mensagensDoDocumento
                .FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Outras
                                     && destinoMensagenm.Contains(x.DestinoEnum));
            if (mensagemDeOutras != null)
            {
                registroDetalhe2.Mensagem4 = mensagemDeOutras.Descricao
                                                .ToUpper()
                                                .RemoverTagHtml();
            }

            return registroDetalhe2;
        }

        private BancoPineCob400Detalhe1 ObterRegistroDetalhe1(DocumentoCobranca documento)
        {
            // Field values come from the document, its assignor (Cedente) and payer (Sacado), and
            // the account's AcaoRemessa and OutrasInformacoes2. Optional payer fields use
            // null-conditional calls, so a missing ZIP, district, city or state stays null instead
            // of throwing.
            var registroDetalhe1 = new BancoPineCob400Detalhe1
            {
                Convenio = documento.CodigoConvenio,
                Aceite = documento.Aceito,
                TipoDeInscricao = ObterTipoDeInscricao(documento.Cedente.TipoDeInscricao),
                NumeroDeInscricaoDaEmpresa = documento.Cedente.CnpjCpf?.RemovaSimbolos(),
                CodigoOcorrencia = ContaCorrenteCobranca.AcaoRemessa,
                Instrucao1 = documento.CodigoInstrucao1,
                Instrucao2 = documento.CodigoInstrucao2,
                SeuNumero = documento.NumeroControle,
                NossoNumero = ObterNossoNumero(documento),
                DataEmissao = documento.DataDocumento,
                DataVencimento = documento.DataVencimento,
                NumeroDoDocumento = documento.NumeroDocumento.RemoveCharacter("_", " "),
                ValorDoTitulo = documento.ValorDocumento,
                TipoInscricaoPagador = ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao).To<Int32>(),
                InscricaoPagador = documento.Sacado.CnpjCpf.NoSimbols(),
                NomePagador = documento.Sacado.Nome.NoAccents().NoSimbols().ToUpper(),
                Endereco = ObterEnderecoCompletoSacado(documento),
                Cep = documento.Sacado.Cep?.NoAccents().NoSimbols(),
                Bairro = documento.Sacado.BairroDoFavorecido?.NoSimbols().EmMaisculo(),
                Cidade = documento.Sacado.Cidade?.NoSimbols().EmMaisculo(),
                Estado = documento.Sacado.Uf?.EmMaisculo(),
                DataLimiteDesconto = documento.ValorDesconto > Zero
                    ? documento.DataVencimento.ToString("ddMMyy")
                    : "",
                ValorDesconto = documento.ValorDesconto,
                Especie = documento.TipoDocumento,
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
                ValorJurosDia = documento.JurosPorDia,
                ValorAbatimento = documento.ValorAbatimento,
                Carteira = ContaCorrenteCobranca.OutrasInformacoes2,
                CodigoDoBanco = "643"
            };

            // Runs after the initializer, so these methods can overwrite initializer values
            // (discount date and value, daily interest) and read the instruction codes already
            // set. PreencherProtesto depends on Instrucao1 and Instrucao2 being filled first.
            PreencherDesconto1(registroDetalhe1, documento);
            PreencherMulta(registroDetalhe1, documento);
            PreencherJuros(registroDetalhe1, documento);
            PreencherProtesto(registroDetalhe1, documento);
            PreencherSacadorAvalista(registroDetalhe1, documento);

            return registroDetalhe1;
        }

        /// <summary>
        /// Sends "0" when the bank issues the boleto or generates the nosso número and the
        /// remittance action is "01". Every other case uses the document's own number with symbols
        /// removed.
        /// </summary>
        private string ObterNossoNumero(DocumentoCobranca documento)
        {
            var nossoNumero = documento.NossoNumero;

            if ((documento.BancoEmiteBoleto || documento.BancoGeraNossoNumero) && ContaCorrenteCobranca.AcaoRemessa == "01")
                nossoNumero = 0.ToString();

            return nossoNumero.NoSimbols();
        }

        /// <summary>
        /// Uses the first Desconto message aimed at the remittance, replacing the deadline with the
        /// message date as ddMMyy and the value with the message value. Without such a message, the
        /// initializer's values stay.
        /// </summary>
        private void PreencherDesconto1(BancoPineCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };

            var mensagemDesconto = documento.Mensagens
                .FirstOrDefault(m => m.TipoEnum == TipoMensagemEnum.Desconto
                                     && destinoMensagenm.Contains(m.DestinoEnum));

            if (mensagemDesconto == null)
                return;

            registroDetalhe1.DataLimiteDesconto = mensagemDesconto.Data.ToString("ddMMyy");
            registroDetalhe1.ValorDesconto = mensagemDesconto.Valor;
        }

        /// <summary>
        /// Fills an empty instruction slot with "10" when there is no protest message, or with "94"
        /// when there is one. Slot 2 is filled only when slot 1 is taken and slot 1 is not already
        /// "10" or "94". For example, with Instrucao1 "06", an empty Instrucao2 and a protest
        /// message of 30 days, the result is Instrucao2 "94" and DiasParaProtesto "30". With
        /// Instrucao1 already "10", slot 2 stays empty.
        /// </summary>
        private void PreencherProtesto(BancoPineCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };

            const string protestoDiasCorridos = "94";
            const string naoProtestar = "10";

            var codigosProtesto = new List<string>
            {
                naoProtestar,
                protestoDiasCorridos
            };

            var mensagemProtesto = documento.Mensagens
                .FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Protesto
                                     && destinoMensagenm.Contains(x.DestinoEnum));

            if (mensagemProtesto == null)
            {
                if (String.IsNullOrEmpty(registroDetalhe1.Instrucao1))
                {
                    registroDetalhe1.Instrucao1 = naoProtestar;
                }
                else if (String.IsNullOrEmpty(registroDetalhe1.Instrucao2)
                         && !codigosProtesto.Contains(registroDetalhe1.Instrucao1))
                {
                    registroDetalhe1.Instrucao2 = naoProtestar;
                }
            }
            else
            {
                if (String.IsNullOrEmpty(registroDetalhe1.Instrucao1))
                {
                    registroDetalhe1.Instrucao1 = protestoDiasCorridos;
                }
                else if (String.IsNullOrEmpty(registroDetalhe1.Instrucao2)
                         && !codigosProtesto.Contains(registroDetalhe1.Instrucao1))
                {
                    registroDetalhe1.Instrucao2 = protestoDiasCorridos;
                }

                // Two-digit day count, so 5 becomes "05".
                registroDetalhe1.DiasParaProtesto = mensagemProtesto.DiasAplicar.ToString("00");
            }
        }

        /// <summary>
        /// Replaces the daily interest from JurosPorDia with the value of the first
        /// remittance-bound interest message, if there is one.
        /// </summary>
        private void PreencherJuros(BancoPineCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };

            var mensagem = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros
                                                                   && destinoMensagenm.Contains(x.DestinoEnum));

            if (mensagem == null)
                return;

            registroDetalhe1.ValorJurosDia = mensagem.Valor;
        }

        /// <summary>
        /// Leaves the field unset when there is no guarantor or the guarantor's name is null.
        /// </summary>
        private void PreencherSacadorAvalista(BancoPineCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            if (documento.SacadorAvalista?.Nome == null)
                return;

            registroDetalhe1.SacadorAvalistaEComplemento = documento.SacadorAvalista?.Nome?.ToUpper();
        }

        /// <summary>
        /// Joins type, street, number and complement, accent-free and uppercase; String.Concat
        /// treats null parts as empty. The separators are always included, so "RUA", "FLORES", "10"
        /// and no complement give "RUA FLORES, 10 - ", which Trim turns into "RUA FLORES, 10 -".
        /// </summary>
        private static String ObterEnderecoCompletoSacado(DocumentoCobranca documento)
        {
            var retorno = new[]
            {
                documento.Sacado?.TipoDeEndereco?.NoAccents().ToUpper(),
                " ",
                documento.Sacado?.Endereco?.NoAccents().ToUpper(),
                ", ",
                documento.Sacado?.NumeroDoEndereco?.NoAccents().ToUpper(),
                " - ",
                documento.Sacado?.ComplementoDoEndereco?.NoAccents().ToUpper()
            };
            var retorno2 = String.Concat(retorno).Trim().TrimStart();

            return retorno2;
        }

        /// <summary>
        /// With no fine message, the fine code is the number of TipoMultaEnum.NaoTemMulta. With
        /// one, the message's instruction code is used. The amount is the percentage with four
        /// decimals when that code equals TipoMultaEnum.Percentual, and otherwise the value with
        /// two decimals. In both cases the text passes through NoSimbols. The days use two digits,
        /// so 3 becomes "03".
        /// </summary>
        private void PreencherMulta(BancoPineCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };

            var mensagem = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa
                                                                   && destinoMensagenm.Contains(x.DestinoEnum));

            if (mensagem == null)
            {
                registroDetalhe1.CodigoMulta = TipoMultaEnum.NaoTemMulta.To<Int32>().ToString();
            }
            else
            {
                registroDetalhe1.CodigoMulta = mensagem.CodigoInstrucao;
                registroDetalhe1.PercentualMulta = mensagem.CodigoInstrucao.To<Int32>() == TipoMultaEnum.Percentual.To<Int32>()
                    ? mensagem.Percentual.ToString("N4").NoSimbols()
                    : mensagem.Valor.ToString("N2").NoSimbols();
                registroDetalhe1.DiasAplicarMulta = mensagem.DiasAplicar.ToString("00");
            }
        }

        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            var registroTrailler = ObterTrailer();
            listaDeRegistros.Add(registroTrailler);
        }

        /// <summary>
        /// Built last, so its sequence number equals the total count of records in the list.
        /// </summary>
        private BancoPineCob400Trailer ObterTrailer() =>
            new BancoPineCob400Trailer
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().To<String>(),
            };

        /// <summary>
        /// Built first, so on a fresh instance its sequence number is 1. The agreement code loses
        /// spaces and symbols, and the company name loses accents and is uppercased.
        /// </summary>
        private BancoPineCob400Header ObterRegistroHeaderArquivo() =>
            new BancoPineCob400Header
            {
                Banco = "643",
                Operacao = EnumTipoDeArquivo.Remessa.To<Int32>(),
                LiteralRemessa = "REMESSA",
                LiteralServico = "COBRANCA",
                TipoDeServico = "01",
                Convenio = ContaCorrenteCobranca.CodigoConvenio.RemovaEspacos().RemovaSimbolos(),
                DataGeracao = DateTime.Today,
                NomeDaEmpresa = ContaCorrenteCobranca.Cedente.Nome.RemoverAcentos().ToUpper(),
                NomeDoBanco = "BANCO PINE S.A",
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
            };

        /// <summary>
        /// Maps CNPJ to "2", CPF to "1" and anything else to "0". The assignor gets the text, and
        /// the payer gets it converted to Int32.
        /// </summary>
        private String ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
        {
            return cendenteTipoDeInscricao switch
            {
                EnumTipoDeInscricaoGenerico.Cnpj => "2",
                EnumTipoDeInscricaoGenerico.Cpf => "1",
                _ => "0",
            };
        }
    }
}
