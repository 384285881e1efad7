/*
 * Builds a bank collection remittance file as a list of fixed-layout records that a FileHelpers
 * MultiRecordEngine writes out. CrieListaDeRegistros adds one header, then, for each collection
 * document, a detail 1 record (or its variant with an electronic invoice key) and an optional
 * detail 2 record, and finally one trailer. Every record takes its sequence number from a shared
 * counter at the moment it is built, so the order of the calls decides the numbering. Detail
 * fields come from the account-wide ContaCorrenteCobranca, from each document and from the
 * document's messages filtered by type and destination.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400BMA.Registros;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400BMA
{
    public class RemessaBancoBradescoCob400Bma : BaseGerarArquivoRemessaCobranca
    {
        /// <summary>
        /// Written as the nosso número of detail 1 when ObterNossoNumero picks the zero case.
        /// </summary>
        private const int Zero = 0;

        /// <summary>
        /// Record counter shared by all records. It starts at zero on a new instance and nothing
        /// here resets it, so a second list built by the same instance keeps counting upward.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }

        public RemessaBancoBradescoCob400Bma()
        {
            LayoutBancario = new BancoBradescoCob400LayoutBma();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Every record type placed in the list must be registered here so the engine can write
            // it; the 444 detail variant is used for documents that carry invoice data.
            return new MultiRecordEngine(
                typeof(BancoBradescoCob400HeaderBma),
                typeof(BancoBradescoCob400Detalhe1Bma),
                typeof(BancoBradescoCob400Detalhe1Bma444),
                typeof(BancoBradescoCob400Detalhe2Bma),
                typeof(BancoBradescoCob400TrailerBma));
        }

        protected override IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<object>();

            // The header must be added first and the trailer last, because each record takes the
            // next sequence number when it is created. With two documents where only the first has
            // detail 2, the numbers are header 1, detail 1 = 2, detail 2 = 3, detail 1 = 4,
            // trailer 5.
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
            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                // Detail 1 is built before detail 2 so that the optional detail 2 gets the next
                // number after its own detail 1.
                var registroDetalhe1 = ObterRegistroDetalhe1(documento);
                listaDeRegistros.Add(registroDetalhe1);

                var registroDetalhe2 = ObterRegistroDetalhe2(documento);
                if (registroDetalhe2 != null)
                    listaDeRegistros.Add(registroDetalhe2);
            }
        }

        private BancoBradescoCob400Detalhe2Bma ObterRegistroDetalhe2(DocumentoCobranca documento)
        {
            var tiposDeMensagens =
                new List<TipoMensagemEnum>()
                {
                    TipoMensagemEnum.Multa,
                    TipoMensagemEnum.Juros,
                    TipoMensagemEnum.Protesto,
                    TipoMensagemEnum.Outras
                };

            var destinosMensagens =
                 new List<DestinoMensagenEnum>
                {
                    DestinoMensagenEnum.BoletoERemessa,
                    DestinoMensagenEnum.Remessa
                };

            // The first discount message goes to detail 1 through PreencherDesconto1, so it is
            // skipped here. With three discount messages, the second fills DataDesconto2 and the
            // third fills DataDesconto3; any further ones are not written.
            var mensagensDesconto =
                documento.Mensagens
                    .Where(x => x.TipoEnum == TipoMensagemEnum.Desconto && destinosMensagens.Contains(x.DestinoEnum))
                    .Skip(1)
                    .ToList();

            var mensagensSacado =
                documento.Mensagens
                    .Where(x => tiposDeMensagens.Contains(x.TipoEnum) && destinosMensagens.Contains(x.DestinoEnum))
                    .ToList();

            var existeMensagemDesconto = mensagensDesconto.Any();
            var existeMensagemSacado = mensagensSacado.Any();

            // Detail record 2 is written only when there is a second discount or a fine, interest,
            // protest or other message. This check runs before a sequence number is taken, so a skipped
            // record leaves no gap in the numbering.
            if (!existeMensagemDesconto && !existeMensagemSacado)
                return null;

            // The sequence number is taken only after the early return, so a document without
            // detail 2 uses no number.
            var registroDetalhe2 = new BancoBradescoCob400Detalhe2Bma()
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
            };

            var dataDesconto2 = mensagensDesconto.FirstOrDefault();
            if (dataDesconto2 != null)
            {
                registroDetalhe2.DataDesconto2 = dataDesconto2.Data.ToString("ddMMyy");
                registroDetalhe2.ValorDesconto2 += dataDesconto2.Valor;
            }

            var dataDesconto3 = mensagensDesconto.Skip(1).FirstOrDefault();
            if (dataDesconto3 != null)
            {
                registroDetalhe2.DataDesconto3 = dataDesconto3.Data.ToString("ddMMyy");
                registroDetalhe2.ValorDesconto3 = dataDesconto3.Valor;
            }

            // Mensagem1 to Mensagem3 take the first fine, interest and protest message in that
            // order, uppercased with HTML tags removed; a missing type leaves its field unset.
            var mensagemMulta =
                mensagensSacado.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa && destinosMensagens.Contains(x.DestinoEnum));

            if (mensagemMulta != null)
            {
                registroDetalhe2.Mensagem1 =
                    mensagemMulta.Descricao.ToUpper().RemoverTagHtml();
            }

            var mensagemJuros =
                mensagensSacado.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros && destinosMensagens.Contains(x.DestinoEnum));

            if (mensagemJuros != null)
            {
                registroDetalhe2.Mensagem2 =
                    mensagemJuros.Descricao.ToUpper().RemoverTagHtml();
            }

            var mensagemProtesto =
                mensagensSacado.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Protesto && destinosMensagens.Contains(x.DestinoEnum));

            if (mensagemProtesto != null)
            {
                registroDetalhe2.Mensagem3 =
                    mensagemProtesto.Descricao.ToUpper().RemoverTagHtml();
            }

            // The first Outras message of mensagensSacado fills Mensagem4.
            var mensagem =
                mensagensSacado.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Outras && destinosMensagens.Contains(x.DestinoEnum));

            if (mensagem != null)
            {
                registroDetalhe2.Mensagem4 =
                    mensagem.Descricao.ToUpper().RemoverTagHtml();
            }

            // Agency and account keep only the part before the first '-', so "1234-5" becomes
            // "1234"; the account check digit comes from its own field instead.
            registroDetalhe2.NossoNumero = documento.NossoNumero.NoSimbols();
            registroDetalhe2.Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0];
            registroDetalhe2.NumeroCarteira = ContaCorrenteCobranca.Carteira.Codigo;
            registroDetalhe2.ContaCorrente = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0];
            registroDetalhe2.ContaCorrenteDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta;

            // Runs last so a per-document beneficiary can replace the account-wide agency and
            // account set just above.
            PreencherQuandoOCedenteDoArquivoForDiferenteDoBoleto(documento, registroDetalhe2);

            return registroDetalhe2;
        }

        /// <summary>
        /// Nothing changes unless the document is flagged as having its own beneficiary and has an
        /// agency. The account is replaced only when it is not blank, and its digit only when it
        /// has a '-' part: "98765-4" sets account "98765" and digit "4", while "98765" keeps the
        /// earlier digit. The bank identification in ObterIdentificacaoDaEmpresaNoBanco instead
        /// clears the digit in that case and does not depend on the agency being present.
        /// </summary>
        private static void PreencherQuandoOCedenteDoArquivoForDiferenteDoBoleto(DocumentoCobranca documento, BancoBradescoCob400Detalhe2Bma registroDetalhe2)
        {
            if (!documento.CendenteDifBoleto
                || string.IsNullOrEmpty(documento.AgenciaCedente))
                return;

            registroDetalhe2.Agencia = documento.AgenciaCedente.Split('-')[0];

            if (string.IsNullOrEmpty(documento.ContaCedente?.Trim()))
                return;

            var contaCorrente = documento.ContaCedente.Split('-');
            registroDetalhe2.ContaCorrente = contaCorrente[0];

            if (contaCorrente.Length > 1)
            {
                registroDetalhe2.ContaCorrenteDigito = contaCorrente[1];
            }
        }

        private BancoBradescoCob400Detalhe1Bma ObterRegistroDetalhe1(DocumentoCobranca documento)
        {
            // Spaces and underscores both become '/', so "123 4_5" is sent as "123/4/5".
            var numeroDoDocumento = documento.NumeroDocumento.Replace(" ", "/");
            numeroDoDocumento = numeroDoDocumento.Replace("_", "/");

            BancoBradescoCob400Detalhe1Bma registroDetalhe1;
            // The 444 variant with the invoice key is used only when the document asks for it and
            // has at least one invoice.
            if (!documento.GerarRegistroNotaFiscalNaRemessa ||
                !documento.NotasFiscais.Any())
            {
                registroDetalhe1 = new BancoBradescoCob400Detalhe1Bma();
            }
            else
            {
                registroDetalhe1 = new BancoBradescoCob400Detalhe1Bma444
                {
                    ChaveNfe = ObterChaveNfeSeNecessario(documento)
                };
            }

            // These values are defaults: the Preencher calls below may overwrite the discount date
            // and value, the interest per day and both instruction codes.
            registroDetalhe1.IdentificacaoDaEmpresaNoBanco = ObterIdentificacaoDaEmpresaNoBanco(documento);
            registroDetalhe1.Aceite = documento.Aceito;
            // "1" when the bank issues the slip, "2" otherwise.
            registroDetalhe1.EmitenteBoleto = documento.BancoEmiteBoleto ? "1" : "2";
            registroDetalhe1.CodigoOcorrencia = ContaCorrenteCobranca.AcaoRemessa;
            registroDetalhe1.Instrucao1 = documento.CodigoInstrucao1;
            registroDetalhe1.Instrucao2 = documento.CodigoInstrucao2;
            registroDetalhe1.SeuNumero = documento.NumeroControle;
            registroDetalhe1.NossoNumero = ObterNossoNumero(documento);
            registroDetalhe1.DataEmissao = documento.DataDocumento;
            registroDetalhe1.DataVencimento = documento.DataVencimento;
            registroDetalhe1.NumeroDoDocumento = numeroDoDocumento;
            registroDetalhe1.ValorDoTitulo = documento.ValorDocumento;
            registroDetalhe1.TipoInscricaoPagador = ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao).To<int>();
            registroDetalhe1.InscricaoPagador = documento.Sacado.CnpjCpf.NoSimbols();
            registroDetalhe1.NomePagador = documento.Sacado.Nome.NoAccents().NoSimbols();
            registroDetalhe1.Endereco = ObterEnderecoCompletoSacado(documento).ToUpper();
            registroDetalhe1.Cep = documento.Sacado.Cep.NoAccents().NoSimbols();
            // Without a discount message, a positive discount uses the due date as its limit date;
            // otherwise the date stays empty.
            registroDetalhe1.DataLimiteDesconto = documento.ValorDesconto > 0 ? documento.DataVencimento.ToString("ddMMyy") : "";
            registroDetalhe1.ValorDesconto = documento.ValorDesconto;
            registroDetalhe1.Especie = documento.TipoDocumento;
            // The number is taken here, after the header and before this document's detail 2.
            registroDetalhe1.SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString();
            registroDetalhe1.ValorJurosDia = documento.JurosPorDia;
            registroDetalhe1.ValorAbatimento = documento.ValorAbatimento;

            PreencherDesconto1(registroDetalhe1, documento);
            PreencherMulta(registroDetalhe1, documento);
            PreencherJuros(registroDetalhe1, documento);
            PreencherProtesto(registroDetalhe1, documento);
            PreencherSacadorAvalista(registroDetalhe1, documento);

            return registroDetalhe1;
        }

        private string ObterChaveNfeSeNecessario(DocumentoCobranca documento)
        {
            // Uses the first invoice's key, or an empty string when there is no invoice or it has
            // no key.
            var nf = documento.NotasFiscais?.FirstOrDefault();
            string chave = nf?.Chave ?? "";
            return chave;
        }

        private string ObterNossoNumero(DocumentoCobranca documento)
        {
            // Returns "0" when the bank issues the slip or generates the nosso número and the
            // action code is "01". For example, BancoEmiteBoleto true with action "01" gives "0";
            // with action "02" it gives the document's nosso número without symbols.
            return (!(!documento.BancoEmiteBoleto &&
                      !documento.BancoGeraNossoNumero) &&
                    ContaCorrenteCobranca.AcaoRemessa == "01")
                ? Zero.ToString()
                : documento.NossoNumero.NoSimbols();
        }

        private void PreencherDesconto1(BancoBradescoCob400Detalhe1Bma registroDetalhe1,
                                        DocumentoCobranca documento)
        {
            var destinosMensagens =
                new List<DestinoMensagenEnum>
                {
                    DestinoMensagenEnum.BoletoERemessa,
                    DestinoMensagenEnum.Remessa
                };

            // Only the first discount message meant for the remittance is used here; later ones go
            // to detail 2.
            var mensagemDesconto1 =
                        documento.Mensagens.FirstOrDefault(m => m.TipoEnum == TipoMensagemEnum.Desconto
                                                             && destinosMensagens.Contains(m.DestinoEnum));

            if (mensagemDesconto1 == null)
                return;

            // DescontoBonificadoDia is set only when the account grants per-day discounts and the
            // message's instruction code matches the per-calendar-day discount type. The value is
            // formatted with two decimals in the current culture before RemovaSimbolos.
            if (ContaCorrenteCobranca.DescontoPorDiaDeAntecipacao
                && mensagemDesconto1.CodigoInstrucao.To<int>() == TipoDescontoGenericoEnum.DescontoValorPorDiaCorrido
                    .To<int>())
            {
                registroDetalhe1.DescontoBonificadoDia =
                    mensagemDesconto1.Valor.ToString("N2").RemovaSimbolos();
            }

            // Replaces the defaults set in ObterRegistroDetalhe1 with the message's own date and
            // value.
            registroDetalhe1.DataLimiteDesconto = mensagemDesconto1.Data.ToString("ddMMyy");
            registroDetalhe1.ValorDesconto = mensagemDesconto1.Valor;
        }

        private void PreencherProtesto(BancoBradescoCob400Detalhe1Bma registroDetalhe1, DocumentoCobranca documento)
        {
            var destinosMensagens =
                new List<DestinoMensagenEnum>
                {
                    DestinoMensagenEnum.BoletoERemessa,
                    DestinoMensagenEnum.Remessa
                };

            var mensagemProtesto =
                        documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Protesto && destinosMensagens.Contains(x.DestinoEnum));

            if (mensagemProtesto == null)
                return;

            // A protest message overrides both instruction codes from the document, and the days
            // are written with two digits, so 5 becomes "05".
            registroDetalhe1.Instrucao1 = "06";
            registroDetalhe1.Instrucao2 = mensagemProtesto.DiasAplicar.ToString("00");
        }

        private void PreencherJuros(BancoBradescoCob400Detalhe1Bma registroDetalhe1, DocumentoCobranca documento)
        {
            var destinosMensagens =
                new List<DestinoMensagenEnum>
                {
                    DestinoMensagenEnum.BoletoERemessa,
                    DestinoMensagenEnum.Remessa
                };

            var mensagemJuros =
                        documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros && destinosMensagens.Contains(x.DestinoEnum));             

            if (mensagemJuros == null)
                return;
           
            // Replaces the document's JurosPorDia with the first interest message's value.
            registroDetalhe1.ValorJurosDia = mensagemJuros.Valor;
        }

        private void PreencherSacadorAvalista(BancoBradescoCob400Detalhe1Bma registroDetalhe1, DocumentoCobranca documento)
        {
            // Skipped when there is no guarantor or it has no name.
            if (documento.SacadorAvalista?.Nome == null)
                return;

            // The document number without symbols is left-padded to 15 digits, so "12345678901"
            // becomes "000012345678901"; a blank number becomes fifteen zeros. PadLeft never
            // shortens a longer value.
            var valor = (string.IsNullOrEmpty(documento.SacadorAvalista.CnpjCpf?.NoSimbols()?.Trim()) ?
                         0.ToString().PadLeft(15, '0') :
                         documento.SacadorAvalista.CnpjCpf?.NoSimbols()?.Trim().PadLeft(15, '0'));

            // The uppercased guarantor name follows the number directly, with no separator.
            valor += documento.SacadorAvalista?.Nome?.ToUpper();

            registroDetalhe1.SacadorAvalistaEComplemento = valor;
        }

        private static string ObterEnderecoCompletoSacado(DocumentoCobranca documento)
        {
            // Builds "type street, number - complement,district"; a null part leaves its
            // separators in place, so with no complement the result is "RUA A, 10 - ,CENTRO". The
            // caller uppercases the result.
            var endereco =
                $"{documento.Sacado.TipoDeEndereco?.NoAccents()} " +
                $"{documento.Sacado?.Endereco?.NoAccents()}," +
                $" {documento.Sacado?.NumeroDoEndereco?.NoAccents()} - " +
                $"{documento.Sacado?.ComplementoDoEndereco?.NoAccents()}," +
                $"{documento.Sacado?.BairroDoFavorecido?.NoAccents()}";

            endereco = endereco.Trim();
            endereco = endereco.TrimStart();

            return endereco;
        }

        private void PreencherMulta(BancoBradescoCob400Detalhe1Bma registroDetalhe1, DocumentoCobranca documento)
        {
            // The multa code is "2" when the percentage is positive and "0" otherwise; the
            // percentage is written even when it is zero.
            var codTipoMulta = "0";
            var codigoValor2 = "2";

            var destinosMensagens =
                new List<DestinoMensagenEnum>
                {
                    DestinoMensagenEnum.BoletoERemessa,
                    DestinoMensagenEnum.Remessa
                };

            var mensagemMulta =
                documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa
                                                     && destinosMensagens.Contains(x.DestinoEnum));
                                                    
            if (mensagemMulta == null)
                return;

            registroDetalhe1.PercentualMulta = mensagemMulta.Percentual;
            registroDetalhe1.CodigoMulta = mensagemMulta.Percentual > 0 ? codigoValor2 : codTipoMulta;
        }

        /// <summary>
        /// The result is "0" + wallet (3 digits) + agency (5) + account (7) + check digit. Agency
        /// "1234-5", wallet "9", account "12345" and digit "6" give "00090123400123456".
        /// </summary>
        private string ObterIdentificacaoDaEmpresaNoBanco(DocumentoCobranca documento)
        {
            var agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0];
            agencia = agencia.PadLeft(5, '0');
            var carteira = ContaCorrenteCobranca.Carteira.Codigo.PadLeft(3, '0');
            var conta = ContaCorrenteCobranca.ContaCedente.NumeroDaConta?.NoSimbols().PadLeft(7, '0');
            var dac = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta?.NoSimbols();

            if (documento.CendenteDifBoleto)
            {
                // A per-document beneficiary account takes the place of the account and clears the
                // check digit unless the account has a '-' part. That account is zero-padded too.
                agencia = !string.IsNullOrEmpty(documento.AgenciaCedente) ? documento.AgenciaCedente.Split('-')[0].PadLeft(5, '0') : agencia;
                if (!string.IsNullOrEmpty(documento.ContaCedente?.Trim()))
                {
                    var numeroContaCorrente = documento.ContaCedente.Split('-');

                    dac = string.Empty;
                    conta = numeroContaCorrente[0].PadLeft(7, '0');
                    if (numeroContaCorrente.Length > 1)
                    {
                        dac = numeroContaCorrente[1];
                    }
                }
            }

            // The padding widths set the layout of this field, but values longer than the widths
            // are not cut.
            var identificacaoDaEmpresaNoBanco = "0" + carteira + agencia + conta + dac;
            return identificacaoDaEmpresaNoBanco;
        }

        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            var registroTrailler = ObterTrailer();
            listaDeRegistros.Add(registroTrailler);
        }

        /// <summary>
        /// Built last, so its number equals the total count of records, the trailer included.
        /// </summary>
        private BancoBradescoCob400TrailerBma ObterTrailer()
        {
            var trailer = new BancoBradescoCob400TrailerBma
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().To<string>()
            };
            return trailer;
        }

        /// <summary>
        /// Header with the bank's fixed literals; when built first on a new instance its sequence
        /// number is 1, and the generation date is today's date.
        /// </summary>
        private BancoBradescoCob400HeaderBma ObterRegistroHeaderArquivo() =>
            new BancoBradescoCob400HeaderBma
            {
                Banco = "237",
                Operacao = EnumTipoDeArquivo.Remessa.To<int>(),
                LiteralRemessa = "REMESSA",
                LiteralServico = "COBRANCA",
                TipoDeServico = "01",
                Convenio = ContaCorrenteCobranca.CodigoConvenio.RemovaEspacos().RemovaSimbolos(),
                DataGeracao = DateTime.Today,
                NomeDaEmpresa = ContaCorrenteCobranca.Cedente.Nome.RemoverAcentos().ToUpper(),
                NomeDoBanco = "BRADESCO",
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
                NumeroDaRemessa = ContaCorrenteCobranca.NumeroRemessa.ToString()
            };

        /// <summary>
        /// Pre-increment, so the first call returns 1 and each later call returns one more.
        /// </summary>
        private int ObterSequencialRegistroNoArquivo()
        {
            return ++SequencialRegistroArquivo;
        }

        /// <summary>
        /// Any registration type other than CNPJ or CPF maps to "0"; the caller converts the string
        /// to an integer.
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
