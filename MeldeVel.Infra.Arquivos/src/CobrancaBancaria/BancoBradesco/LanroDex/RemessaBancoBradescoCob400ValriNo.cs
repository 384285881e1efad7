/*
 * Builds the record list for a Bradesco 400-position billing remittance file and names the
 * FileHelpers record types used to write it. CrieListaDeRegistros adds one header, then for each
 * billing document a detail 1 and, when the document has extra discounts or messages, a detail 2,
 * and finally a trailer. Every record takes its sequence number from one instance counter, so the
 * numbers follow the list order. For example, two documents where only the first needs a detail 2
 * give header 1, detail 1 as 2, detail 2 as 3, detail 1 as 4 and trailer 5.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.LanroDex.Registros;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Arquivos.Arquivos;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.LanroDex
{
    public class RemessaBancoBradescoCob400ValriNo : BaseGerarArquivoRemessaCobranca
    {
        private const int Zero = 0;
        /// <summary>
        /// Holds the last sequence number handed out. Only ObterSequencialRegistroNoArquivo changes
        /// it, and nothing in this class resets it, so a second list built on the same instance
        /// continues the numbering.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }
        public RemessaBancoBradescoCob400ValriNo()
        {
            // Assigns the layout object held by the base class.
            LayoutBancario = new BancoBradescoCob400LayoutValriNo();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // The engine can only write objects of these four record types, so
            // CrieListaDeRegistros must produce nothing else.
            return new MultiRecordEngine(typeof(BancoBradescoCob400HeaderValriNo),
                                           typeof(BancoBradescoCob400Detalhe1ValriNo),
                                           typeof(BancoBradescoCob400Detalhe2ValriNo),
                                           typeof(BancoBradescoCob400TrailerValriNo));
        }

        protected override IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<Object>();
            // The order of these three calls sets the sequence numbers: the header takes 1 and the
            // trailer takes the last number.
            AdicioneHeader(listaDeRegistros);

            AdicioneRegistros(listaDeRegistros);

            AdicioneTrailler(listaDeRegistros);

            return listaDeRegistros;
        }

        private void AdicioneHeader(List<Object> listaDeRegistros)
        {
            var registroHeaderArquivo = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(registroHeaderArquivo);
        }

        private void AdicioneRegistros(List<Object> listaDeRegistros)
        {
            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                // Detail 1 is built before detail 2 so that, within one document, it gets the
                // lower sequence number.
                var registroDetalhe1 = ObterRegistroDetalhe1(documento);
                listaDeRegistros.Add(registroDetalhe1);

                var registroDetalhe2 = ObterRegistroDetalhe2(documento);
                if (registroDetalhe2 != null)
                    listaDeRegistros.Add(registroDetalhe2);
            }
        }

        /// <summary>
        /// Returns null when the slip has no second or third discount and no fine, interest,
        /// protest or other message. In that case no detail 2 is written for it.
        /// </summary>
        private BancoBradescoCob400Detalhe2ValriNo ObterRegistroDetalhe2(DocumentoCobranca documento)
        {
            var tiposDeMensagens = new List<TipoMensagemEnum> { TipoMensagemEnum.Multa, TipoMensagemEnum.Juros, TipoMensagemEnum.Protesto, TipoMensagemEnum.Outras };
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            // Skip(1) drops the first qualifying discount because PreencherDesconto1 already
            // writes it into detail 1. For example, with three discounts, the second and third
            // become discounts 2 and 3 here, and any fourth is ignored.
            var descontos = documento.Mensagens.Where(x => x.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagenm.Contains(x.DestinoEnum)).Skip(1).ToList();
            var mensagens = documento.Mensagens.Where(x => tiposDeMensagens.Contains(x.TipoEnum) && destinoMensagenm.Contains(x.DestinoEnum)).ToList();


            // This check comes before the sequence number is taken, so a document with no detail 2
            // uses up no number.
            if (!descontos.Any() && !mensagens.Any())
                return null;

            var registro = new BancoBradescoCob400Detalhe2ValriNo
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
            };

            var desconto2 = descontos.FirstOrDefault();
            if (desconto2 != null)
            {
                registro.DataDesconto2 = desconto2.Data.ToString("ddMMyy");
                // The value is added to the field's existing value rather than assigned, unlike
                // discount 3 below.
                registro.ValorDesconto2 += desconto2.Valor;
            }

            var desconto3 = descontos.Skip(1).FirstOrDefault();
            if (desconto3 != null)
            {
                registro.DataDesconto3 = desconto3.Data.ToString("ddMMyy");
                registro.ValorDesconto3 = desconto3.Valor;
            }

            // Only the first message of each type is used. Multa, Juros, Protesto and Outras go
            // into message slots 1 to 4 in that order, uppercased and with HTML tags removed.
            var mensagem = mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa && destinoMensagenm.Contains(x.DestinoEnum));
            if (mensagem != null)
            {
                registro.Mensagem1 = mensagem.Descricao.ToUpper().RemoverTagHtml();
            }
            var mensagem2 = mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(x.DestinoEnum));
            if (mensagem2 != null)
            {
                registro.Mensagem2 = mensagem2.Descricao.ToUpper().RemoverTagHtml();
            }
            var mensagem3 = mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagenm.Contains(x.DestinoEnum));
            if (mensagem3 != null)
            {
                registro.Mensagem3 = mensagem3.Descricao.ToUpper().RemoverTagHtml();
            }
            var mensagem4 = mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Outras && destinoMensagenm.Contains(x.DestinoEnum));
            if (mensagem4 != null)
            {
                registro.Mensagem4 = mensagem4.Descricao.ToUpper().RemoverTagHtml();
            }

            registro.NossoNumero = documento.NossoNumero.NoSimbols();
            // Keeps only the part before the first hyphen, so "1234-5" becomes "1234". The account
            // number is split the same way, and its check digit comes from a separate property.
            registro.Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0];
            registro.NumeroCarteira = ContaCorrenteCobranca.Carteira.Codigo;
            registro.ContaCorrente = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0];
            registro.ContaCorrenteDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta;

            // Runs last so that the document's own cedente agency and account can replace the
            // values taken from the charging account.
            PreencherQuandoOCedenteDoArquivoForDiferenteDoBoleto(documento, registro);
            return registro;
        }

        private static void PreencherQuandoOCedenteDoArquivoForDiferenteDoBoleto(DocumentoCobranca documento, BancoBradescoCob400Detalhe2ValriNo registroDetalhe2)
        {
            // Nothing changes unless the document is flagged as having a different cedente and
            // gives an agency. When only the agency is given, the agency is replaced but the
            // account and digit from the charging account stay.
            if (!documento.CendenteDifBoleto || string.IsNullOrEmpty(documento.AgenciaCedente)) return;

            registroDetalhe2.Agencia = documento.AgenciaCedente.Split('-')[0];

            if (string.IsNullOrEmpty(documento.ContaCedente?.Trim()))
                return;

            var contaCorrenteCedente = documento.ContaCedente.Split('-');
            registroDetalhe2.ContaCorrente = contaCorrenteCedente[0];
            // A value with no hyphen, such as "98765", replaces the account but keeps the earlier
            // digit. A value like "98765-4" sets both the account and the digit "4".
            if (contaCorrenteCedente.Length > 1)
            {
                registroDetalhe2.ContaCorrenteDigito = contaCorrenteCedente[1];
            }
        }

        private BancoBradescoCob400Detalhe1ValriNo ObterRegistroDetalhe1(DocumentoCobranca documento)
        {
            var registroDetalhe1 = new BancoBradescoCob400Detalhe1ValriNo
            {
                Agencia = "0001",
                Convenio = documento.CodigoConvenio,
                TipoInscricaoEmpresa = ObterTipoDeInscricao(documento.Cedente.TipoDeInscricao),
                InscricaoEmpresa = documento.Cedente.CnpjCpf.NoSimbols()
            };
            // "1" when the bank issues the slip and "2" otherwise.
            registroDetalhe1.EmitenteBoleto = documento.BancoEmiteBoleto ? "1" : "2";
            registroDetalhe1.CodigoOcorrencia = ContaCorrenteCobranca.AcaoRemessa;
            // PreencherProtesto may later overwrite both instruction codes.
            registroDetalhe1.Instrucao1 = documento.CodigoInstrucao1;
            registroDetalhe1.Instrucao2 = documento.CodigoInstrucao2;
            registroDetalhe1.SeuNumero = documento.NumeroControle;

            registroDetalhe1.NossoNumero = ObterNossoNumero(documento);

            registroDetalhe1.DataEmissao = documento.DataDocumento;
            registroDetalhe1.DataVencimento = documento.DataVencimento;
            registroDetalhe1.NumeroDoDocumento = documento.NumeroDocumento.RemoveCharacter("_", " ");

            registroDetalhe1.ValorDoTitulo = documento.ValorDocumento;

            registroDetalhe1.TipoInscricaoPagador = ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao).To<int>();
            registroDetalhe1.InscricaoPagador = documento.Sacado.CnpjCpf.NoSimbols();
            registroDetalhe1.NomePagador = documento.Sacado.Nome.NoAccents().NoSimbols();
            registroDetalhe1.Endereco = ObterEnderecoCompletoSacado(documento);
            registroDetalhe1.Bairro = documento.Sacado?.BairroDoFavorecido?.NoAccents().ToUpper();
            registroDetalhe1.Cidade = documento.Sacado?.Cidade?.NoAccents().ToUpper();
            registroDetalhe1.Cep = documento.Sacado.Cep.NoAccents().NoSimbols();
            registroDetalhe1.Uf = documento.Sacado?.Uf?.NoAccents().ToUpper();

            // Uses the due date as the discount limit when the document carries a discount value.
            // PreencherDesconto1 replaces both this date and the value when a discount message
            // exists.
            registroDetalhe1.DataLimiteDesconto = (documento.ValorDesconto > 0) ? documento.DataVencimento.ToString("ddMMyy") : "";
            registroDetalhe1.ValorDesconto = documento.ValorDesconto;
            registroDetalhe1.Especie = documento.TipoDocumento;

            // The sequence number is taken here, before the optional detail 2 for this document is
            // built.
            registroDetalhe1.SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString();

            registroDetalhe1.ValorJurosDia = documento.JurosPorDia;
            registroDetalhe1.ValorAbatimento = documento.ValorAbatimento;

            registroDetalhe1.NumeroDaCarteira = ContaCorrenteCobranca.Carteira.Codigo;

            var registroDetalhe = registroDetalhe1;
            // These run after the fields are filled from the document, so a qualifying message
            // overrides the document's discount, daily interest and instruction values.
            PreencherDesconto1(registroDetalhe, documento);
            PreencherJuros(registroDetalhe, documento);
            PreencherProtesto(registroDetalhe, documento);

            return registroDetalhe;
        }

        private string ObterNossoNumero(DocumentoCobranca documento)
        {
            // Returns "0" only when the action code is "01" and the bank either issues the slip or
            // generates the number. In every other case the document's number is sent without
            // symbols.
            if (((documento.BancoEmiteBoleto || documento.BancoGeraNossoNumero) && ContaCorrenteCobranca.AcaoRemessa == "01"))
            {
                return "0";
            }

            return documento.NossoNumero.NoSimbols();
        }

        private void PreencherDesconto1(BancoBradescoCob400Detalhe1ValriNo registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            // Only messages whose destination is BoletoERemessa or Remessa count. The same filter
            // is used in the other Preencher methods and in the detail 2 builder.
            var desconto = documento.Mensagens.FirstOrDefault(m => m.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagenm.Contains(m.DestinoEnum));
            if (desconto == null)
                return;

            registroDetalhe1.DataLimiteDesconto = desconto.Data.ToString("ddMMyy");
            registroDetalhe1.ValorDesconto = desconto.Valor;
        }

        private void PreencherProtesto(BancoBradescoCob400Detalhe1ValriNo registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var desconto = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagenm.Contains(x.DestinoEnum));
            if (desconto == null)
                return;

            // A protest message forces instruction 1 to "06" and writes its day count as two
            // digits in instruction 2, so 5 becomes "05".
            registroDetalhe1.Instrucao1 = "06";
            registroDetalhe1.Instrucao2 = desconto.DiasAplicar.ToString("00");
        }

        private void PreencherJuros(BancoBradescoCob400Detalhe1ValriNo registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var juros = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(x.DestinoEnum));
            if (juros == null)
                return;

            registroDetalhe1.ValorJurosDia = juros.Valor;
        }
        private static string ObterEnderecoCompletoSacado(DocumentoCobranca documento)
        {
            // Produces "TYPE STREET, NUMBER - COMPLEMENT" in uppercase without accents. Missing
            // parts leave their separators, so a null complement gives "RUA X, 10 -" after
            // trimming.
            var endereco = $"{documento.Sacado?.TipoDeEndereco?.NoAccents().ToUpper()} {documento.Sacado?.Endereco?.NoAccents().ToUpper()}, {documento.Sacado?.NumeroDoEndereco?.NoAccents().ToUpper()} - {documento.Sacado?.ComplementoDoEndereco?.NoAccents().ToUpper()}".Trim();

            endereco = endereco.TrimStart();

            return endereco;
        }

        private void AdicioneTrailler(List<Object> listaDeRegistros)
        {
            var trailler = ObterTrailer();
            listaDeRegistros.Add(trailler);
        }

        private BancoBradescoCob400TrailerValriNo ObterTrailer()
        {
            // This is the last number handed out, so it equals the total record count, including
            // the trailer itself.
            var trailler = new BancoBradescoCob400TrailerValriNo
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().To<string>()
            };

            return trailler;
        }

        private BancoBradescoCob400HeaderValriNo ObterRegistroHeaderArquivo()
        {
            // Built first, so it always takes sequence number 1. Apart from the convenio, the
            // remittance number and the operation taken from EnumTipoDeArquivo.Remessa, its fields
            // are fixed literals.
            var registroHeaderArquivo = new BancoBradescoCob400HeaderValriNo
            {
                Agencia = "0001",
                LiteralServico = "FATURIZACAO",
                CodigoInstiruicao = "999",
                NomeInstiruicao = "NAFM",
                Operacao = EnumTipoDeArquivo.Remessa.To<int>(),
                LiteralRemessa = "REMESSA",
                TipoDeServico = "01",
                Convenio = ContaCorrenteCobranca.CodigoConvenio.RemovaEspacos().RemovaSimbolos(),
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
                NumeroDaRemessa = ContaCorrenteCobranca.NumeroRemessa.ToString()
            };
            return registroHeaderArquivo;
        }

        private int ObterSequencialRegistroNoArquivo()
        {
            // The counter is increased before it is returned, so the first number is 1.
            var sequencialRegistroArquivo = ++SequencialRegistroArquivo;
            return sequencialRegistroArquivo;
        }

        private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
        {
            // Cnpj maps to "2", Cpf to "1" and any other value to "0". For the payer, the result
            // is then converted to int.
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
