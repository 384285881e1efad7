/*
 * Builds a CNAB 400 collection remittance by turning the account's collection documents into
 * FileHelpers record objects for a MultiRecordEngine to write. CrieListaDeRegistros sets the
 * order: one header, then for each document a type-1 detail and, only when needed, a type-2
 * detail, and finally one trailer. Every record takes its sequence number from a shared
 * per-instance counter at the moment it is built, so build order is also numbering order. Document
 * messages are kept only when aimed at the remittance or at both boleto and remittance. The first
 * message of each kind feeds the type-1 detail, while the type-2 detail takes the later discounts
 * and the message texts.
 */
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400RNX
{
    using FileHelpers;

    using MeldeVel.Infra.Arquivos.Arquivos;
    using MeldeVel.Infra.Arquivos.Bancos;
    using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400RNX.Registros;
    using MeldeVel.Infra.Tipos.Extensoes;

    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;

    public class RemessaBancoBradescoCob400Rnx : BaseGerarArquivoRemessaCobranca
    {
        private const int Zero = 0;

        /// <summary>
        /// Counts the records built so far on this instance. ObterSequencialRegistroNoArquivo
        /// pre-increments it, so the first record built on a new instance gets 1.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }

        public RemessaBancoBradescoCob400Rnx()
        {
            this.LayoutBancario = new BancoBradescoCob400LayoutRnx();
        }

        /// <summary>
        /// The engine must know all four record types, because the list handed to it mixes header,
        /// both detail kinds and trailer objects.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            var engine = new MultiRecordEngine(
                typeof(BancoBradescoCob400HeaderRnx),
                typeof(BancoBradescoCob400Detalhe1Rnx),
                typeof(BancoBradescoCob400Detalhe2Rnx),
                typeof(BancoBradescoCob400TrailerRnx));
            return engine;
        }

        /// <summary>
        /// The order of these three calls matters: each record claims its sequence number when
        /// built, so header first and trailer last give numbers running 1..n through the file.
        /// Example: with two documents where only the first has a type-2 detail, the header is 1,
        /// the details are 2, 3 and 4, and the trailer is 5.
        /// </summary>
        protected override IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<object>();
            this.AdicioneHeader(listaDeRegistros);
            this.AdicioneRegistros(listaDeRegistros);
            this.AdicioneTrailler(listaDeRegistros);
            return listaDeRegistros;
        }

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            var bancoBradescoCob400HeaderRnx = this.ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(bancoBradescoCob400HeaderRnx);
        }

        /// <summary>
        /// The type-1 detail is built before the type-2 detail, so it gets the lower sequence
        /// number. A null type-2 result adds nothing to the list.
        /// </summary>
        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            foreach (var documento in this.ContaCorrenteCobranca.DocumentosCobranca)
            {
                var registroDetalhe1 = this.ObterRegistroDetalhe1(documento);
                listaDeRegistros.Add(registroDetalhe1);
                var registroDetalhe2 = this.ObterRegistroDetalhe2(documento);
                if (registroDetalhe2 != null)
                    listaDeRegistros.Add(registroDetalhe2);
            }
        }

        /// <summary>
        /// Returns null when the document has neither a second qualifying discount nor any fine,
        /// interest, protest or other message aimed at the remittance. This happens before the
        /// counter is touched, so skipped records leave no gap in numbering.
        /// </summary>
        private BancoBradescoCob400Detalhe2Rnx ObterRegistroDetalhe2(DocumentoCobranca documento)
        {
            var tiposDeMensagens = new List<TipoMensagemEnum>
            {
                TipoMensagemEnum.Multa,
                TipoMensagemEnum.Juros,
                TipoMensagemEnum.Protesto,
                TipoMensagemEnum.Outras,
            };
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };

            // Skip(1) drops the first qualifying discount, which PreencherDesconto1 already places
            // in the type-1 detail. Example: discounts A, B, C and D give A to type 1, B as
            // discount 2 and C as discount 3, and D is not written.
            var descontosEmDiasPosterioresAoDePrincipal =
                documento.Mensagens.Where(x => x.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagenm.Contains(x.DestinoEnum)).Skip(1).ToList();
            var mensagens = documento.Mensagens.Where(x => tiposDeMensagens.Contains(x.TipoEnum) && destinoMensagenm.Contains(x.DestinoEnum)).ToList();
            if (!descontosEmDiasPosterioresAoDePrincipal.Any() && !mensagens.Any())
                return null;

            // The sequence number is claimed only after the early return above.
            var registroDetalhe2 = new BancoBradescoCob400Detalhe2Rnx { SequencialArquivo = this.ObterSequencialRegistroNoArquivo().ToString() };
            var desconto2 = descontosEmDiasPosterioresAoDePrincipal.FirstOrDefault();
            if (desconto2 != null)
            {
                registroDetalhe2.DataDesconto2 = desconto2.Data.ToString("ddMMyy");
                registroDetalhe2.ValorDesconto2 += desconto2.Valor;
            }
            var desconto3 = descontosEmDiasPosterioresAoDePrincipal.Skip(1).FirstOrDefault();
            if (desconto3 != null)
            {
                registroDetalhe2.DataDesconto3 = desconto3.Data.ToString("ddMMyy");
                registroDetalhe2.ValorDesconto3 = desconto3.Valor;
            }

            // The filter above keeps fines, interest, protest and other messages; the first of type
            // Outras goes to Mensagem4.
            var mensagemMulta = mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa && destinoMensagenm.Contains(x.DestinoEnum));
            if (mensagemMulta != null)
            {
                registroDetalhe2.Mensagem1 = mensagemMulta.Descricao.ToUpper().RemoverTagHtml();
            }

            var mensagemDeJuros = mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(x.DestinoEnum));
            if (mensagemDeJuros != null)
            {
                registroDetalhe2.Mensagem2 = mensagemDeJuros.Descricao.ToUpper().RemoverTagHtml();
            }

            var mensagemDeProtesto = mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagenm.Contains(x.DestinoEnum));
            if (mensagemDeProtesto != null)
            {
                registroDetalhe2.Mensagem3 = mensagemDeProtesto.Descricao.ToUpper().RemoverTagHtml();
            }

            var mensagemOutras = mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Outras && destinoMensagenm.Contains(x.DestinoEnum));
            if (mensagemOutras != null)
            {
                registroDetalhe2.Mensagem4 = mensagemOutras.Descricao.ToUpper().RemoverTagHtml();
            }

            // Unlike the type-1 detail, nosso numero here is always the document's own value with
            // symbols stripped. Agency and account are cut at the first hyphen without padding, so
            // agency '1234-5' gives '1234'.
            registroDetalhe2.NossoNumero = documento.NossoNumero.NoSimbols();
            registroDetalhe2.Agencia = this.ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0];
            registroDetalhe2.NumeroCarteira = this.ContaCorrenteCobranca.Carteira.Codigo;
            registroDetalhe2.ContaCorrente = this.ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0];
            registroDetalhe2.ContaCorrenteDigito = this.ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta;

            // Runs last so that a document-specific beneficiary account overrides the account
            // values just set.
            PreencherQuandoOCedenteDoArquivoForDiferenteDoBoleto(documento, registroDetalhe2);
            return registroDetalhe2;
        }

        /// <summary>
        /// Overrides the agency, then the account and digit, only when the document carries a
        /// different beneficiary. An empty document agency ends it before the account is looked at,
        /// whereas ObterIdentificacaoDaEmpresaNoBanco checks agency and account separately.
        /// '12345-6' gives account '12345' and digit '6'; an account with no hyphen keeps the digit
        /// already set.
        /// </summary>
        private static void PreencherQuandoOCedenteDoArquivoForDiferenteDoBoleto(DocumentoCobranca documento, BancoBradescoCob400Detalhe2Rnx registroDetalhe2)
        {
            if (!documento.CendenteDifBoleto || string.IsNullOrEmpty(documento.AgenciaCedente)) return;
            registroDetalhe2.Agencia = documento.AgenciaCedente.Split('-')[0];

            if (string.IsNullOrEmpty(documento.ContaCedente?.Trim())) return;

            var contaArray = documento.ContaCedente.Split('-');
            registroDetalhe2.ContaCorrente = contaArray[0];
            if (contaArray.Length > 1)
            {
                registroDetalhe2.ContaCorrenteDigito = contaArray[1];
            }
        }

        /// <summary>
        /// EmitenteBoleto is '1' when the bank issues the boleto and '2' otherwise.
        /// DataLimiteDesconto defaults to the due date only when the document's discount value is
        /// above zero, and is otherwise empty.
        /// </summary>
        private BancoBradescoCob400Detalhe1Rnx ObterRegistroDetalhe1(DocumentoCobranca documento)
        {
            var registroDetalhe1 = new BancoBradescoCob400Detalhe1Rnx
            {
                IdentificacaoDaEmpresaNoBanco = this.ObterIdentificacaoDaEmpresaNoBanco(documento),
                Aceite = documento.Aceito,
                EmitenteBoleto = documento.BancoEmiteBoleto ? "1" : "2",
                CodigoOcorrencia = this.ContaCorrenteCobranca.AcaoRemessa,
                Instrucao1 = documento.CodigoInstrucao1,
                Instrucao2 = documento.CodigoInstrucao2,
                SeuNumero = documento.NumeroControle,
                NossoNumero = this.ObterNossoNumero(documento),
                DataEmissao = documento.DataDocumento,
                DataVencimento = documento.DataVencimento,
                NumeroDoDocumento = documento.NumeroDocumento.RemoveCharacter("_", " "),
                ValorDoTitulo = documento.ValorDocumento,
                TipoInscricaoPagador = ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao).To<int>(),
                InscricaoPagador = documento.Sacado.CnpjCpf.NoSimbols(),
                NomePagador = documento.Sacado.Nome.NoAccents().NoSimbols(),
                Endereco = ObterEnderecoCompletoSacado(documento),
                Cep = documento.Sacado.Cep.NoAccents().NoSimbols(),
                DataLimiteDesconto = documento.ValorDesconto > 0 ? documento.DataVencimento.ToString("ddMMyy") : "",
                ValorDesconto = documento.ValorDesconto,
                Especie = documento.TipoDocumento,
                SequencialArquivo = this.ObterSequencialRegistroNoArquivo().ToString(),
                ValorJurosDia = documento.JurosPorDia,
                ValorAbatimento = documento.ValorAbatimento,
            };

            // Each of these replaces initializer values only when a qualifying message exists: the
            // first discount replaces DataLimiteDesconto and ValorDesconto, an interest message
            // replaces ValorJurosDia, and a protest message replaces Instrucao1 and Instrucao2.
            // Otherwise the document's own values stay.
            this.PreencherDesconto1(registroDetalhe1, documento);
            this.PreencherMulta(registroDetalhe1, documento);
            this.PreencherJuros(registroDetalhe1, documento);
            this.PreencherProtesto(registroDetalhe1, documento);
            this.PreencherSacadorAvalista(registroDetalhe1, documento);
            this.PreencherChaveNfeSeNecessaio(registroDetalhe1, documento);

            return registroDetalhe1;
        }

        /// <summary>
        /// Only the first invoice is considered. A missing invoice or empty key leaves ChaveNfe
        /// unset.
        /// </summary>
        private void PreencherChaveNfeSeNecessaio(BancoBradescoCob400Detalhe1Rnx registroDetalhe1, DocumentoCobranca documento)
        {
            var notasFiscais = documento.NotasFiscais.FirstOrDefault();
            if (notasFiscais != null && !string.IsNullOrEmpty(notasFiscais.Chave))
                registroDetalhe1.ChaveNfe = notasFiscais.Chave;
        }

        /// <summary>
        /// Sends '0' instead of the document's number when the bank issues the boleto or generates
        /// the number, and the remittance action is '01'. Any other action, or neither flag set,
        /// sends the document's number without symbols.
        /// </summary>
        private string ObterNossoNumero(DocumentoCobranca documento)
        {
            return (documento.BancoEmiteBoleto || documento.BancoGeraNossoNumero)
                   && this.ContaCorrenteCobranca.AcaoRemessa == "01" ? 0.ToString() : documento.NossoNumero.NoSimbols();
        }

        /// <summary>
        /// Takes the first discount message aimed at the remittance, which is the same one
        /// ObterRegistroDetalhe2 skips.
        /// </summary>
        private void PreencherDesconto1(BancoBradescoCob400Detalhe1Rnx registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var desconto1 = documento.Mensagens.FirstOrDefault(m => m.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagenm.Contains(m.DestinoEnum));
            if (desconto1 == null)
                return;

            // The per-day amount is filled only when the account enables per-day anticipation
            // discount and the message's instruction code equals the per-calendar-day value. It is
            // formatted with two decimals before RemovaSimbolos runs. The date and value below are
            // set in every case.
            if (this.ContaCorrenteCobranca.DescontoPorDiaDeAntecipacao && desconto1.CodigoInstrucao.To<int>()
                == TipoDescontoGenericoEnum.DescontoValorPorDiaCorrido.To<int>())
            {
                registroDetalhe1.DescontoBonificadoDia = desconto1.Valor.ToString("N2").RemovaSimbolos();
            }

            registroDetalhe1.DataLimiteDesconto = desconto1.Data.ToString("ddMMyy");
            registroDetalhe1.ValorDesconto = desconto1.Valor;
        }

        private void PreencherProtesto(BancoBradescoCob400Detalhe1Rnx registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var mensagemDeProtesto = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagenm.Contains(x.DestinoEnum));
            if (mensagemDeProtesto == null)
                return;

            // A protest message replaces both of the document's instruction codes: instruction 1
            // becomes '06' and instruction 2 the days to apply as two digits, so 5 days gives
            // '05'.
            registroDetalhe1.Instrucao1 = "06";
            registroDetalhe1.Instrucao2 = mensagemDeProtesto.DiasAplicar.ToString("00");
        }

        private void PreencherJuros(BancoBradescoCob400Detalhe1Rnx registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var mensagemDeJuros = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(x.DestinoEnum));
            if (mensagemDeJuros == null)
                return;
            // Replaces the JurosPorDia default from the initializer with the interest message's
            // value.
            registroDetalhe1.ValorJurosDia = mensagemDeJuros.Valor;
        }

        private void PreencherSacadorAvalista(BancoBradescoCob400Detalhe1Rnx registroDetalhe1, DocumentoCobranca documento)
        {
            // Nothing is filled when there is no guarantor or it has no name.
            if (documento.SacadorAvalista?.Nome == null) return;
            // The guarantor's document number is padded on the left with zeros to 15, or becomes
            // fifteen zeros when empty. The uppercased name follows directly, so '12345678901' and
            // 'NOME' give '000012345678901NOME'.
            var cpfCnpj = string.IsNullOrEmpty(documento.SacadorAvalista.CnpjCpf?.NoSimbols()?.Trim())
                              ? 0.ToString().PadLeft(15, '0')
                              : documento.SacadorAvalista.CnpjCpf?.NoSimbols()?.Trim().PadLeft(15, '0');

            var sacadorAvalista = cpfCnpj;
            sacadorAvalista += documento.SacadorAvalista?.Nome?.ToUpper();
            registroDetalhe1.SacadorAvalistaEComplemento = sacadorAvalista;
        }

        /// <summary>
        /// Joins type, street, number, complement and neighborhood, each accent-free and
        /// uppercased, with fixed separators. A null part adds nothing, but its separators stay.
        /// Example: 'Rua', 'das Flores', '10', no complement and 'Centro' give 'RUA DAS FLORES, 10
        /// - ,CENTRO'.
        /// </summary>
        private static string ObterEnderecoCompletoSacado(DocumentoCobranca documento)
        {
            var enderecoCompleto = new[]
                                        {
                                            documento.Sacado.TipoDeEndereco?.NoAccents().ToUpper(), " ",
                                            documento.Sacado?.Endereco?.NoAccents().ToUpper(), ", ",
                                            documento.Sacado.NumeroDoEndereco?.NoAccents().ToUpper(), " - ",
                                            documento.Sacado.ComplementoDoEndereco?.NoAccents().ToUpper(), ",",
                                            documento.Sacado.BairroDoFavorecido?.NoAccents().ToUpper()
                                        }.Aggregate((current, next) => current + next).Trim();
            enderecoCompleto = enderecoCompleto.TrimStart();
            return enderecoCompleto;
        }

        private void PreencherMulta(BancoBradescoCob400Detalhe1Rnx registroDetalhe1, DocumentoCobranca documento)
        {
            var semMulta = 0.ToString();
            var comPercentualDeMulta = "2";
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var mensagemMulta = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa && destinoMensagenm.Contains(x.DestinoEnum));

            if (mensagemMulta == null)
                return;

            registroDetalhe1.PercentualMulta = mensagemMulta.Percentual;
            // Code '2' marks a positive fine percentage and '0' a zero one. With no fine message,
            // both fields keep their defaults.
            registroDetalhe1.CodigoMulta = mensagemMulta.Percentual > 0 ? comPercentualDeMulta : semMulta;
        }

        /// <summary>
        /// Builds '0' + carteira padded to 3 + agency before the hyphen padded to 5 + account
        /// padded to 7 + digit. Example: carteira '9', agency '1234-5', account '98765' and digit
        /// '1' give '00090123400987651'.
        /// </summary>
        private string ObterIdentificacaoDaEmpresaNoBanco(DocumentoCobranca documento)
        {
            var agencia = this.ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0];
            agencia = agencia.PadLeft(5, '0');
            var carteira = this.ContaCorrenteCobranca.Carteira.Codigo.PadLeft(3, '0');
            var conta = this.ContaCorrenteCobranca.ContaCedente.NumeroDaConta?.NoSimbols().PadLeft(7, '0');
            var contaDv = this.ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta?.NoSimbols();

            // With a different beneficiary, the document's agency replaces the default only when
            // it is present.
            if (documento.CendenteDifBoleto)
            {
                agencia = !string.IsNullOrEmpty(documento.AgenciaCedente)
                              ? documento.AgenciaCedente.Split('-')[0].PadLeft(5, '0')
                              : agencia;

                if (!string.IsNullOrEmpty(documento.ContaCedente?.Trim()))
                {
                    var contaArray = documento.ContaCedente.Split('-');
                    contaDv = string.Empty;
                    // Like the default account, the document's account is padded to 7, but not stripped
                    // of symbols, and its digit is cleared when absent.
                    conta = contaArray[0].PadLeft(7, '0');
                    if (contaArray.Length > 1)
                    {
                        contaDv = contaArray[1];
                    }
                }
            }

            var identificacaoDaEmpresaNoBanco = "0" + carteira + agencia + conta + contaDv;
            return identificacaoDaEmpresaNoBanco;
        }

        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            var registroTrailer = this.ObterTrailer();
            listaDeRegistros.Add(registroTrailer);
        }

        /// <summary>
        /// Built after every detail, so on a new instance its number equals the total count of
        /// records in the file.
        /// </summary>
        private BancoBradescoCob400TrailerRnx ObterTrailer()
        {
            var registro = new BancoBradescoCob400TrailerRnx { SequencialArquivo = this.ObterSequencialRegistroNoArquivo().To<string>(), };
            return registro;
        }

        /// <summary>
        /// Built first, so it takes sequence 1 on a new instance. The generation date is the
        /// current date when this runs, and the agreement code is stripped of spaces and symbols.
        /// </summary>
        private BancoBradescoCob400HeaderRnx ObterRegistroHeaderArquivo()
        {
            var registroHeader = new BancoBradescoCob400HeaderRnx
            {
                Banco = "237",
                Operacao = EnumTipoDeArquivo.Remessa.To<int>(),
                LiteralRemessa = "REMESSA",
                LiteralServico = "COBRANCA",
                TipoDeServico = "01",
                Convenio = this.ContaCorrenteCobranca.CodigoConvenio.RemovaEspacos().RemovaSimbolos(),
                DataGeracao = System.DateTime.Today,
                NomeDaEmpresa = this.ContaCorrenteCobranca.Cedente.Nome.RemoverAcentos().ToUpper(),
                NomeDoBanco = "BRADESCO",
                SequencialArquivo = this.ObterSequencialRegistroNoArquivo().ToString(),
                NumeroDaRemessa = this.ContaCorrenteCobranca.NumeroRemessa.ToString(),
            };
            return registroHeader;
        }

        /// <summary>
        /// Pre-increment returns the new count, so numbers start at 1 and each call uses up one.
        /// </summary>
        private int ObterSequencialRegistroNoArquivo()
        {
            return ++this.SequencialRegistroArquivo;
        }

        /// <summary>
        /// Maps CNPJ to '2', CPF to '1' and any other value to '0'. The caller converts the result
        /// to int.
        /// </summary>
        private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
        {
            switch (cendenteTipoDeInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cnpj:
                    return "2";
                case EnumTipoDeInscricaoGenerico.Cpf:
                    return "1";
            }

            return "0";
        }
    }
}
