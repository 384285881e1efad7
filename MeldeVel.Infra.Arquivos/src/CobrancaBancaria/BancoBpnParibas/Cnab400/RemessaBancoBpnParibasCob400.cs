 /*
  * Builds the ordered record list for a 400-column bank collection remittance file from the
  * collection account's documents, and names the record types a FileHelpers MultiRecordEngine may
  * write. The list starts with one header, then each document adds a detail 1 record, sometimes
  * followed by detail 5 and detail 7 records, and the list ends with one trailer. Every record
  * takes its sequence number from one shared instance counter at the moment it is built, so the
  * order of the Adicione/Preencher calls sets the numbering. Detail 1 fields start from the
  * document's own values and are then overwritten by the discount, fine, interest and protest
  * messages meant for the remittance.
  */
 namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBpnParibas.Cnab400
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using FileHelpers;
    using Arquivos;
    using Bancos;
    using Registros;
    using Tipos.Extensoes;

    /// <summary>
    /// The sequence counter lives on the instance and nothing here resets it, so numbering starts
    /// at 1 only on the instance's first call to CrieListaDeRegistros.
    /// </summary>
    public class RemessaBancoBpnParibasCob400 : BaseGerarArquivoRemessaCobranca
    {
        private const int Zero = 0;

        /// <summary>
        /// Holds the last sequence number given out, starting at zero, and is advanced only by
        /// ObterSequencialRegistroNoArquivo.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }

        public RemessaBancoBpnParibasCob400()
        {
            LayoutBancario = new BancoBpnParibasCob400Layout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Every record class added to the list must appear here, or the engine has no layout
            // to write it with.
            return new MultiRecordEngine(typeof(BancoBpnParibasCob400Header), typeof(BancoBpnParibasCob400Detalhe1), typeof(BancoBpnParibasCob400Detalhe7), typeof(BancoBpnParibasCob400Detalhe2), typeof(BancoBpnParibasCob400Trailer), typeof(BancoBpnParibasCob400Detalhe5));
        }

        protected override System.Collections.IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<object>();

            // Header, details and trailer must be built in this order, because each takes the next
            // counter value when it is created.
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
            // For one document whose slip the company issues and sends by email, the numbers run
            // header 1, detail 1 = 2, detail 5 = 3, detail 7 = 4, trailer 5.
            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                var registroDetalhe1 = ObterRegistroDetalhe1(documento);

                listaDeRegistros.Add(registroDetalhe1);

                PreencherRegistro5E7EmissaoDoBoletoSeNecessario(documento, listaDeRegistros);
            }
        }

        private void PreencherRegistro5E7EmissaoDoBoletoSeNecessario(DocumentoCobranca documento, List<object> listaDeRegistros)
        {
            // Records 5 and 7 are added only when the bank does not issue the slip.
            if (documento.BancoEmiteBoleto)
                return;

            PreencherRegistro5(documento, listaDeRegistros);

            PreencherRegistro7(documento, listaDeRegistros);
        }

        private void PreencherRegistro5(DocumentoCobranca documento, List<object> listaDeRegistros)
        {
            // Record 5 carries the payer's email and is skipped when the bank does not send the
            // slip by email; record 7 is still added in that case.
            if (!documento.BancoEnviaBoletoPorEmail)
                return;

            var registroDetalhe5 = new BancoBpnParibasCob400Detalhe5
            {
                EnderecoEmailSacado = documento.Sacado.EnderecoDeEmail,
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
            };

            listaDeRegistros.Add(registroDetalhe5);
        }

        private void PreencherRegistro7(DocumentoCobranca documento, List<object> listaDeRegistros)
        {
            var numericoCc = documento.ContaCorrenteCedente.NumeroDaConta;

            // Record 7 repeats the nosso número that ObterNossoNumero returns, so it may be "0"
            // for a new entry.
            var registroDetalhe7 = new BancoBpnParibasCob400Detalhe7
            {
                NossoNumero = ObterNossoNumero(documento),
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
            };

            listaDeRegistros.Add(registroDetalhe7);
        }

        private BancoBpnParibasCob400Detalhe1 ObterRegistroDetalhe1(DocumentoCobranca documento)
        {
            // The document's instruction codes, interest and discount date set here are defaults
            // that the Preencher calls below may overwrite. The discount date starts as the due
            // date in ddMMyy only when ValorDesconto is positive, and stays null otherwise.
            var registroDetalhe1 = new BancoBpnParibasCob400Detalhe1
            {
                IdentificacaoDaEmpresaNoBanco = ObterIdentificacaoDaEmpresaNoBanco(documento),
                Aceite = documento.Aceito,
                EmitentePapeletaDeCobranca = documento.BancoEmiteBoleto ? "1" : "2",
                CodigoOcorrencia = ContaCorrenteCobranca.AcaoRemessa,
                Instrucao1 = documento.CodigoInstrucao1,
                Instrucao2 = documento.CodigoInstrucao2,
                SeuNumero = documento.NumeroControle,
                DataEmissao = documento.DataDocumento,
                DataVencimento = documento.DataVencimento,
                NumeroDoDocumento = documento.NumeroDocumento.RemoveCharacter("_", " "),
                ValorDoTitulo = documento.ValorDocumento,
                TipoInscricaoPagador = ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao).To<int>(),
                InscricaoPagador = documento.Sacado.CnpjCpf.NoSimbols(),
                NomePagador = documento.Sacado.Nome.NoAccents().NoSimbols(),
                Endereco = ObterEnderecoCompletoSacado(documento),
                Cep = documento.Sacado.Cep.NoAccents().NoSimbols(),

                DataLimiteDesconto = documento.ValorDesconto > decimal.Zero ? documento.DataVencimento.ToString("ddMMyy") : null,
                ValorDesconto = documento.ValorDesconto,
                Especie = documento.TipoDocumento,
                ValorJurosDia = documento.JurosPorDia,
                ValorAbatimento = documento.ValorAbatimento,

                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
            };



            // Later calls overwrite fields set by earlier ones. PreencherProtesto runs last among
            // those touching the instructions, so a protest message always replaces Instrucao1 and
            // Instrucao2.
            PreencherDesconto1(registroDetalhe1, documento);
            PreencherMulta(registroDetalhe1, documento);
            PreencherJuros(registroDetalhe1, documento);
            PreencherProtesto(registroDetalhe1, documento);
            PreencherSacadorAvalista(registroDetalhe1, documento);

            return registroDetalhe1;
        }

        private string ObterNossoNumero(DocumentoCobranca documento)
        {
            // With remittance action "01" and the bank either issuing the slip or generating the
            // number, "0" is sent instead of the document's number. Any other action sends the
            // stored number without symbols.
            if ((documento.BancoEmiteBoleto || documento.BancoGeraNossoNumero) && ContaCorrenteCobranca.AcaoRemessa == "01")
                return 0.ToString();

            return documento.NossoNumero.NoSimbols();
        }

        private void PreencherDesconto1(BancoBpnParibasCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            var destinos = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            // Only the first discount message meant for the remittance, alone or together with the
            // slip, is used; any further ones are ignored.
            var desconto = documento.Mensagens.FirstOrDefault(m => m.TipoEnum == TipoMensagemEnum.Desconto && destinos.Contains(m.DestinoEnum));

            if (desconto == null)
                return;

            // A per-day discount amount is filled only when the account allows discount per day of
            // early payment and the message's instruction code matches the per-calendar-day
            // discount type. The message's date and value still replace the detail's discount
            // fields in both cases.
            if (ContaCorrenteCobranca.DescontoPorDiaDeAntecipacao && desconto.CodigoInstrucao.To<int>() == TipoDescontoGenericoEnum.DescontoValorPorDiaCorrido.To<int>())
            {
                registroDetalhe1.DescontoBonificadoDia = desconto.Valor.ToString("N2").RemovaSimbolos();
            }

            registroDetalhe1.DataLimiteDesconto = desconto.Data.ToString("ddMMyy");
            registroDetalhe1.ValorDesconto = desconto.Valor;
        }

        private void PreencherProtesto(BancoBpnParibasCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            var destinosEnum = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var mensagem = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Protesto && destinosEnum.Contains(x.DestinoEnum));

            if (mensagem == null)
                return;

            // A protest message forces instruction 1 to "06" and puts the protest day count in
            // instruction 2, padded to two digits, so 5 days becomes "05".
            registroDetalhe1.Instrucao1 = "06";
            registroDetalhe1.Instrucao2 = mensagem.DiasAplicar.ToString("00");
        }

        private void PreencherJuros(BancoBpnParibasCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            var destinosEnum = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var mensagem = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros && destinosEnum.Contains(x.DestinoEnum));

            if (mensagem == null)
                return;

            // When a matching interest message exists, its value replaces the document's
            // JurosPorDia.
            registroDetalhe1.ValorJurosDia = mensagem.Valor;
        }

        private void PreencherSacadorAvalista(BancoBpnParibasCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            // A guarantor without a name adds nothing, even if a document number is present.
            if (documento.SacadorAvalista?.Nome == null)
                return;

            // The guarantor's document number is stripped of symbols, trimmed and left-padded to
            // 15 digits, so "123" becomes "000000000000123". A missing or blank number becomes
            // fifteen zeros, and the upper-cased name is then appended directly after it.
            var cpfCnpj = string.IsNullOrEmpty(documento.SacadorAvalista.CnpjCpf?.NoSimbols()?.Trim()) ? 0.ToString().PadLeft(15, '0') : documento.SacadorAvalista.CnpjCpf?.NoSimbols()?.Trim().PadLeft(15, '0');

            var sacadorAvalistaEComplemento = cpfCnpj;
            sacadorAvalistaEComplemento += documento.SacadorAvalista?.Nome?.ToUpper();

            registroDetalhe1.SacadorAvalistaEComplemento = sacadorAvalistaEComplemento;
        }

        private static string ObterEnderecoCompletoSacado(DocumentoCobranca documento)
        {
            // Null parts concatenate as empty text but their separators stay. For example, "RUA",
            // "X", "10", no complement and "CENTRO" give "RUA X, 10 - ,CENTRO".
            var endereco = new[] { documento.Sacado?.TipoDeEndereco?.NoAccents().ToUpper(), " ", documento.Sacado?.Endereco?.NoAccents().ToUpper(), ", ", documento.Sacado?.NumeroDoEndereco?.NoAccents().ToUpper(), " - ", documento.Sacado?.ComplementoDoEndereco?.NoAccents().ToUpper(), ",", documento.Sacado?.BairroDoFavorecido?.NoAccents().ToUpper() };

            var enderecoFormatado = string.Concat(endereco).Trim();
            enderecoFormatado = enderecoFormatado.TrimStart();
            return enderecoFormatado;
        }

        private void PreencherMulta(BancoBpnParibasCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            var codMultaDefault = 0.ToString();
            var codMultaValorFix = "2";

            var destinos = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var multa = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa && destinos.Contains(x.DestinoEnum));

            if (multa == null)
                return;

            registroDetalhe1.PercentualMulta = multa.Percentual;
            // A positive fine percentage gives code "2"; zero or a negative value gives "0", with
            // the percentage still copied over.
            registroDetalhe1.CodigoMulta = multa.Percentual > 0 ? codMultaValorFix : codMultaDefault;
        }

        private string ObterIdentificacaoDaEmpresaNoBanco(DocumentoCobranca documento)
        {
            // Only the part of the agency number before any '-' is used, left-padded to 5 digits.
            var numeroAgencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0];
            numeroAgencia = numeroAgencia.PadLeft(5, '0');

            var codigoCarteira = ContaCorrenteCobranca.Carteira.Codigo.PadLeft(3, '0');
            var numeroConta = ContaCorrenteCobranca.ContaCedente.NumeroDaConta?.NoSimbols().PadLeft(7, '0');
            var numeroDvConta = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta?.NoSimbols();

            // When the document has its own assignor details, a non-blank document agency replaces
            // the account's agency. A non-blank document account is split on '-' into number and
            // digit, and that number is used as given, without the 7-digit padding.
            if (documento.CendenteDifBoleto)
            {
                numeroAgencia = !string.IsNullOrEmpty(documento.AgenciaCedente) ? documento.AgenciaCedente.Split('-')[0].PadLeft(5, '0') : numeroAgencia;

                if (!((string.IsNullOrEmpty(documento.ContaCedente?.Trim()))))
                {
                    var numeroContaLine = documento.ContaCedente.Split('-');
                    numeroDvConta = string.Empty;
                    numeroConta = numeroContaLine[0];
                    if (numeroContaLine.Length > 1)
                    {
                        numeroDvConta = numeroContaLine[1];
                    }
                }
            }

            // Layout is "0" + 3-digit portfolio + 5-digit agency + account + check digit.
            // Portfolio "1", agency "123-4", account "45678" and digit "9" give
            // "00010012300456789".
            var identificacaoDaEmpresaNoBanco = $"0{codigoCarteira}{numeroAgencia}{numeroConta}{numeroDvConta}";

            return identificacaoDaEmpresaNoBanco;
        }

        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            var registroTrailler = ObterTrailer();
            listaDeRegistros.Add(registroTrailler);
        }

        private BancoBpnParibasCob400Trailer ObterTrailer()
        {
            // The trailer takes the final counter value, which equals the total number of records
            // in the list when the counter started at zero.
            return new BancoBpnParibasCob400Trailer
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().To<string>()
            };
        }

        private BancoBpnParibasCob400Header ObterRegistroHeaderArquivo()
        {
            // The result is true when any document has the bank issuing the slip, and false for an
            // empty or null document list. That choice sets the system identification to "08" or
            // "09".
            var tipoRemessa = ContaCorrenteCobranca.DocumentosCobranca?.FirstOrDefault(c => c.BancoEmiteBoleto)?.BancoEmiteBoleto ?? false;

            return new BancoBpnParibasCob400Header
            {
                Banco = "752",
                Operacao = EnumTipoDeArquivo.Remessa.To<int>(),
                LiteralRemessa = "REMESSA",
                LiteralServico = "COBRANCA",
                TipoDeServico = "01",
                Convenio = ContaCorrenteCobranca.CodigoConvenio.RemovaEspacos().RemovaSimbolos(),
                DataGeracao = DateTime.Today,
                NomeDaEmpresa = ContaCorrenteCobranca.Cedente.Nome.RemoverAcentos().ToUpper(),
                NomeDoBanco = "BNP Paribas",
                IdentificacaoDoSistema = tipoRemessa ? "08" : "09",
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
                NumeroDaRemessa = ContaCorrenteCobranca.NumeroRemessa.ToString()
            };
        }

        private int ObterSequencialRegistroNoArquivo()
        {
            // The counter is incremented before it is returned, so the first call gives 1.
            return ++SequencialRegistroArquivo;
        }

        private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
        {
            // CNPJ maps to "2", CPF maps to "1", and any other value maps to "0". The caller
            // converts the result to an int.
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
