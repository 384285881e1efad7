/*
 * Builds a Bradesco CNAB 400 billing remittance as a list of record objects, which the FileHelpers
 * MultiRecordEngine then writes. The list holds a header, then for each billing document a type-1
 * detail followed by an optional type-2 detail, then a trailer. Every record takes its sequence
 * number from one counter when the record object is built. Each record is built just before it is
 * added, so the numbers follow list order. Nothing in this class resets the counter, so a second
 * call to CrieListaDeRegistros on the same instance would keep counting from where the first
 * stopped.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400BSF.Registros;
using MeldeVel.Infra.Arquivos.NotasFiscais;
using MeldeVel.Infra.Tipos.Extensoes;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400BSF
{
    public class RemessaBancoBradescoCob400BsMelranix : BaseGerarArquivoRemessaCobranca
    {
        /// <summary>
        /// Record counter shared by all builders. It starts at 0 and is pre-incremented, so the
        /// first record built gets 1.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }
        private const int Zero = 0;

        public RemessaBancoBradescoCob400BsMelranix()
        {
            // Sets the inherited LayoutBancario to the Bradesco CNAB 400 layout paired with the
            // record types below.
            LayoutBancario = new BancoBradescoCob400LayoutBsMelranix();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // The engine only knows these four record types, so every object in the list from
            // CrieListaDeRegistros must be one of them.
            return new MultiRecordEngine(typeof(BancoBradescoCob400HeaderBsMelranix)
                                         , typeof(BancoBradescoCob400Detalhe1BsMelranix)
                                         , typeof(BancoBradescoCob400Detalhe2BsMelranix)
                                         , typeof(BancoBradescoCob400TrailerBsMelranix));
        }

        /// <summary>
        /// The order of these calls sets the numbering. The header gets 1 and the trailer's number
        /// equals the total record count. For example, two documents where only the first has a
        /// Detalhe2 give header 1, Detalhe1 2, Detalhe2 3, Detalhe1 4, trailer 5.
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

        /// <summary>
        /// Detalhe1 is built before Detalhe2 so their sequence numbers stay consecutive.
        /// ObterRegistroDetalhe2 returns null before taking a number, so a skipped Detalhe2 leaves
        /// no gap.
        /// </summary>
        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                var registroDetalhe1 = ObterRegistroDetalhe1(documento);
                listaDeRegistros.Add(registroDetalhe1);
                var registroDetalhe2 = ObterRegistroDetalhe2(documento);
                if(registroDetalhe2 == null)
                    continue;
                listaDeRegistros.Add(registroDetalhe2);
            }
        }

        private BancoBradescoCob400Detalhe2BsMelranix ObterRegistroDetalhe2(DocumentoCobranca documento)
        {
            // These four message types fill Mensagem1 to Mensagem4 of Detalhe2. Only messages
            // whose destination includes the remittance count.
            var tiposDeMensagens = new List<TipoMensagemEnum> {TipoMensagemEnum.Multa, TipoMensagemEnum.Juros, TipoMensagemEnum.Protesto, TipoMensagemEnum.Outras};
            var destinoMensagenm = new List<DestinoMensagenEnum> {DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            // Skip(1) drops the first remittance discount because PreencherDesconto1 puts that
            // same message in Detalhe1. The order of documento.Mensagens therefore decides which
            // discount goes where.
            var mensagensDesconto = documento.Mensagens.Where(x => x.TipoEnum == TipoMensagemEnum.Desconto 
                                                                   && destinoMensagenm.Contains(x.DestinoEnum))
                                                       .Skip(1)
                                                       .ToList();
            var mensagensDemaisIncidenciasTipoMensagem = documento.Mensagens.Where(x => tiposDeMensagens.Contains(x.TipoEnum) && destinoMensagenm.Contains(x.DestinoEnum)).ToList();

            // Detalhe2 is left out when there is no second discount and no fine, interest,
            // protest or other message meant for the remittance.
            if (!mensagensDesconto.Any() && !mensagensDemaisIncidenciasTipoMensagem.Any())
                return null;

            var detalhe2 = new BancoBradescoCob400Detalhe2BsMelranix
                {
                    SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
                };

            var desconto2 = mensagensDesconto.FirstOrDefault();

            if (desconto2 != null)
            {
                detalhe2.DataDesconto2 = desconto2.Data.ToString("ddMMyy");
                // Adds the value to whatever ValorDesconto2 starts with on a new record rather
                // than assigning it.
                detalhe2.ValorDesconto2 += desconto2.Valor;
            }

            // The third remittance discount fills the third slot. A fourth or later discount is
            // not written to any record.
            var desconto3 = mensagensDesconto.Skip(1).FirstOrDefault();

            if (desconto3 != null)
            {
                detalhe2.DataDesconto3 = desconto3.Data.ToString("ddMMyy");
                detalhe2.ValorDesconto3 = desconto3.Valor;
            }

            // For each slot only the first message of that type is used. Its text is upper-cased
            // and stripped of HTML tags.
            var mensagemMulta = mensagensDemaisIncidenciasTipoMensagem.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa && destinoMensagenm.Contains(x.DestinoEnum));
            if (mensagemMulta != null)
            {
                detalhe2.Mensagem1 = mensagemMulta.Descricao.ToUpper().RemoverTagHtml();
            }

            var mensagemJuros = mensagensDemaisIncidenciasTipoMensagem.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(x.DestinoEnum));
            if (mensagemJuros != null)
            {
                detalhe2.Mensagem2 = mensagemJuros.Descricao.ToUpper().RemoverTagHtml();
            }

            var mensagemProtesto = mensagensDemaisIncidenciasTipoMensagem.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagenm.Contains(x.DestinoEnum));
            if (mensagemProtesto != null)
            {
                detalhe2.Mensagem3 = mensagemProtesto.Descricao.ToUpper().RemoverTagHtml();
            }

            var mensagemOutras = mensagensDemaisIncidenciasTipoMensagem.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Outras && destinoMensagenm.Contains(x.DestinoEnum));
            if (mensagemOutras != null)
            {
                detalhe2.Mensagem4 = mensagemOutras.Descricao.ToUpper().RemoverTagHtml();
            }

            // These fields repeat the title and account keys. For agency and account only the part
            // before the first hyphen is kept, so "1234-5" becomes "1234".
            detalhe2.NossoNumero = documento.NossoNumero.NoSimbols();
            detalhe2.Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0];
            detalhe2.NumeroCarteira = ContaCorrenteCobranca.Carteira.Codigo;
            detalhe2.ContaCorrente = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0];
            detalhe2.ContaCorrenteDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta;
            
            // Runs last so the document's own cedente account can overwrite the account fields
            // just set.
            PreencherQuandoOCedenteDoArquivoForDiferenteDoBoleto(documento, detalhe2);
            
            return detalhe2;
        }

        /// <summary>
        /// Acts only when CendenteDifBoleto is set and AgenciaCedente is non-empty. It then
        /// replaces the agency, and replaces the account when ContaCedente is not blank. The digit
        /// changes only when a hyphen is present, so "98765-4" gives conta "98765" and digit "4",
        /// while "98765" keeps the account's digit. Unlike ObterIdentificacaoDaEmpresaNoBanco, a
        /// document account without an agency is not applied here.
        /// </summary>
        private static void PreencherQuandoOCedenteDoArquivoForDiferenteDoBoleto(
            DocumentoCobranca documento,
            BancoBradescoCob400Detalhe2BsMelranix registroDetalhe2)
        {
            if (!documento.CendenteDifBoleto || string.IsNullOrEmpty(documento.AgenciaCedente))
                return;
                
            registroDetalhe2.Agencia = documento.AgenciaCedente.Split('-')[0];
            
            if (string.IsNullOrEmpty(documento.ContaCedente?.Trim()))
                return;
                
            var contaCorrenteCedenteEDigito = documento.ContaCedente.Split('-');
            registroDetalhe2.ContaCorrente = contaCorrenteCedenteEDigito[0];

            // Compares the part count against one, so this is true only when the text had a
            // hyphen.
            if (contaCorrenteCedenteEDigito.Length > decimal.One)
            {
                registroDetalhe2.ContaCorrenteDigito = contaCorrenteCedenteEDigito[1];
            }
        }

        /// <summary>
        /// The initializer fills defaults from the document and account, then the Preencher calls
        /// overwrite some of them. A discount message replaces DataLimiteDesconto and
        /// ValorDesconto, a juros message replaces ValorJurosDia, and a protest message replaces
        /// both instructions. The sequence number is taken once, inside the initializer.
        /// </summary>
        private BancoBradescoCob400Detalhe1BsMelranix ObterRegistroDetalhe1(DocumentoCobranca documento)
        {
            var registroDetalhe1 = new BancoBradescoCob400Detalhe1BsMelranix
                {
                    IdentificacaoDaEmpresaNoBanco = ObterIdentificacaoDaEmpresaNoBanco(documento),
                    Aceite = documento.Aceito,
                    EmitenteBoleto = documento.BancoEmiteBoleto ? "1" : "2",
                    CodigoOcorrencia = ContaCorrenteCobranca.AcaoRemessa,
                    Instrucao1 = documento.CodigoInstrucao1,
                    Instrucao2 = documento.CodigoInstrucao2,
                    SeuNumero = documento.NumeroControle,
                    NossoNumero = ObterNossoNumero(documento),
                    DataEmissao = documento.DataDocumento,
                    DataVencimento = documento.DataVencimento,
                    NumeroDoDocumento = documento.NumeroDocumento.RemoveCharacter("_"," "),
                    ValorDoTitulo = documento.ValorDocumento,
                    TipoInscricaoPagador = ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao).To<int>(),
                    InscricaoPagador = documento.Sacado.CnpjCpf.NoSimbols(),
                    NomePagador = documento.Sacado.Nome.NoAccents().NoSimbols(),
                    Endereco = ObterEnderecoCompletoSacado(documento).ToUpper(),
                    Cep = documento.Sacado.Cep.NoAccents().NoSimbols(),
                    DataLimiteDesconto = documento.ValorDesconto > 0 ? documento.DataVencimento.ToString("ddMMyy"): "",
                    ValorDesconto = documento.ValorDesconto,
                    Especie = documento.TipoDocumento,
                    SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
                    ValorJurosDia = documento.JurosPorDia,
                    ValorAbatimento = documento.ValorAbatimento
                };
            PreencherDesconto1(registroDetalhe1, documento);
            PreencherMulta(registroDetalhe1, documento);
            PreencherJuros(registroDetalhe1, documento);
            PreencherProtesto(registroDetalhe1, documento);
            PreencherTelefoneSacado(registroDetalhe1, documento);
            PreencherChaveNfeSeNecessaio(registroDetalhe1, documento);
            
            return registroDetalhe1;
        }

        private void PreencherChaveNfeSeNecessaio(BancoBradescoCob400Detalhe1BsMelranix registroDetalhe1, DocumentoCobranca documento)
        {
            // Only the first invoice's key is sent, and only when it is non-empty.
            var notaFiscal = documento.NotasFiscais.FirstOrDefault();
            if (notaFiscal != null && !string.IsNullOrEmpty(notaFiscal.Chave))
                registroDetalhe1.ChaveNfe = notaFiscal.Chave;
        }

        /// <summary>
        /// Gives "0" when the bank issues the boleto or generates the number and the remittance
        /// action is "01". In every other case it sends the document's number without symbols.
        /// </summary>
        private string ObterNossoNumero(DocumentoCobranca documento)
        {
            return (documento.BancoEmiteBoleto || documento.BancoGeraNossoNumero) &&
                   ContaCorrenteCobranca.AcaoRemessa == "01"
                       ? 0.ToString()
                       : documento.NossoNumero.NoSimbols();
        }

        private void PreencherDesconto1(BancoBradescoCob400Detalhe1BsMelranix registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var mensagemDesconto = documento.Mensagens.FirstOrDefault(m => m.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagenm.Contains(m.DestinoEnum));

            if (mensagemDesconto == null)
                return;

            // The per-day bonus discount is set only when the account allows discount per day of
            // early payment and the message's instruction code matches DescontoValorPorDiaCorrido.
            // The value is formatted with two decimals in the current culture ("N2") before
            // RemovaSimbolos is applied.
            if (ContaCorrenteCobranca.DescontoPorDiaDeAntecipacao
                && mensagemDesconto.CodigoInstrucao.To<int>() == TipoDescontoGenericoEnum.DescontoValorPorDiaCorrido.To<int>())
            {
                registroDetalhe1.DescontoBonificadoDia = mensagemDesconto.Valor.ToString("N2").RemovaSimbolos();
            }

            // Uses the first remittance discount message, the same one Detalhe2 skips.
            registroDetalhe1.DataLimiteDesconto = mensagemDesconto.Data.ToString("ddMMyy");
            registroDetalhe1.ValorDesconto = mensagemDesconto.Valor;
        }

        private void PreencherProtesto(BancoBradescoCob400Detalhe1BsMelranix registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var mensagemProtesto = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagenm.Contains(x.DestinoEnum));
            if (mensagemProtesto == null)
                return;
            registroDetalhe1.Instrucao1 = "06";//Código "06" no campo 'Instrução/Alegações 1ª' = Protestar;
            // Days are formatted with at least two digits, so 5 becomes "05" and 120 stays "120".
            registroDetalhe1.Instrucao2 = mensagemProtesto.DiasAplicar.ToString("00");
        }

        private void PreencherJuros(BancoBradescoCob400Detalhe1BsMelranix registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var mensagemJuros = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(x.DestinoEnum));

            if (mensagemJuros == null)
                return;
            // Replaces the JurosPorDia default set in the initializer.
            registroDetalhe1.ValorJurosDia = mensagemJuros.Valor;
        }

        private void PreencherTelefoneSacado(BancoBradescoCob400Detalhe1BsMelranix registroDetalhe1, DocumentoCobranca documento)
        {
            // Returns when both phones are null or blank, leaving the field as the record's
            // default.
            if (string.IsNullOrEmpty(documento.Sacado.Telefone?.Trim()) && string.IsNullOrEmpty(documento.Sacado.Telefone2?.Trim()))
                return;

            // The ?? falls back to Telefone2 only when Telefone is null. A blank but non-null
            // Telefone is still chosen over Telefone2.
            registroDetalhe1.SacadorAvalistaEComplemento = (documento.Sacado.Telefone ?? documento.Sacado.Telefone2).NoSimbols();
        }

        /// <summary>
        /// Joins type, street, number, complement and district with fixed separators, and null
        /// parts become empty text. For example "RUA", "A", "10", null and "CENTRO" give "RUA A, 10
        /// - ,CENTRO". The caller upper-cases the result.
        /// </summary>
        private static string ObterEnderecoCompletoSacado(DocumentoCobranca documento)
        {
            var enderecoCompleto = 
                $"{documento.Sacado.TipoDeEndereco?.NoAccents()} " +
                $"{documento.Sacado?.Endereco?.NoAccents()}, " +
                $"{documento.Sacado.NumeroDoEndereco?.NoAccents()}" +
                $" - {documento.Sacado.ComplementoDoEndereco?.NoAccents()}," +
                $"{documento.Sacado.BairroDoFavorecido?.NoAccents()}";
            enderecoCompleto = enderecoCompleto.Trim().TrimStart();
            return enderecoCompleto;
        }

        private void PreencherMulta(BancoBradescoCob400Detalhe1BsMelranix registroDetalhe1, DocumentoCobranca documento)
        {
            var percentualMultaZero = 0.ToString();
            var percentualMultaDoisPorcento = "2";

            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var mensagemMulta = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa && destinoMensagenm.Contains(x.DestinoEnum));
            if (mensagemMulta == null)
                return;
                
            registroDetalhe1.PercentualMulta = mensagemMulta.Percentual;
            // CodigoMulta is "2" for any positive percentage and "0" otherwise. The percentage
            // itself is copied unchanged.
            registroDetalhe1.CodigoMulta = mensagemMulta.Percentual > 0 ? percentualMultaDoisPorcento : percentualMultaZero;
        }

        /// <summary>
        /// Starts from the account's agency, carteira, account number and digit. When
        /// CendenteDifBoleto is set, a non-empty document agency replaces the agency. A non-blank
        /// document account replaces the number, clears the digit and then sets it from the part
        /// after the hyphen if there is one. Each of these two replacements happens independently
        /// of the other.
        /// </summary>
        private string ObterIdentificacaoDaEmpresaNoBanco(DocumentoCobranca documento)
        {
            var agenciaCedente = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0];
            agenciaCedente = agenciaCedente.PadLeft(5, '0');

            var carteira = ContaCorrenteCobranca.Carteira.Codigo.PadLeft(3, '0');
            // Here the account is padded to 7 digits after removing symbols. A null NumeroDaConta
            // stays null and adds nothing to the result.
            var contaCorrenteCedente = ContaCorrenteCobranca.ContaCedente.NumeroDaConta?.NoSimbols().PadLeft(7, '0');
            var digitoVerificadorDaConta = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta?.NoSimbols();

            if (documento.CendenteDifBoleto)
            {
                agenciaCedente = !string.IsNullOrEmpty(documento.AgenciaCedente)
                    ? documento.AgenciaCedente.Split('-')[0].PadLeft(5, '0')
                    : agenciaCedente;

                if (!string.IsNullOrEmpty(documento.ContaCedente?.Trim()))
                {
                    var contaCorrenteCedenteEDigito = documento.ContaCedente.Split('-');
                    digitoVerificadorDaConta = string.Empty;
                    contaCorrenteCedente = contaCorrenteCedenteEDigito[0].PadLeft(7, '0');

                    if (contaCorrenteCedenteEDigito.Length > decimal.One)
                    {
                        digitoVerificadorDaConta = contaCorrenteCedenteEDigito[1];
                    }
                }
            }

            // Layout is "0" + carteira (3) + agência (5) + conta + dígito. For example, carteira
            // "9", agência "1234-5", conta "12345" and dígito "6" give "00090123400123456". A
            // conta taken from the document is split and padded to 7 too.
            var identificacaoDaEmpresaNoBanco = $"0{carteira}{agenciaCedente}{contaCorrenteCedente}{digitoVerificadorDaConta}";
            return identificacaoDaEmpresaNoBanco;
        }

        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            var registro = ObterTrailer();
            listaDeRegistros.Add(registro);
        }

        /// <summary>
        /// Built after all details, so its sequence number equals the number of records in the
        /// file, counting itself.
        /// </summary>
        private BancoBradescoCob400TrailerBsMelranix ObterTrailer()
        {
            var registro =
                new BancoBradescoCob400TrailerBsMelranix
                    {
                        SequencialArquivo = ObterSequencialRegistroNoArquivo().To<string>()
                    };
            return registro;
        }

        /// <summary>
        /// Fixed literals plus the agreement code, company name and remittance number from the
        /// account. DataGeracao is today's local date, and as the first record built the header
        /// takes sequence 1.
        /// </summary>
        private BancoBradescoCob400HeaderBsMelranix ObterRegistroHeaderArquivo()
        {
            return new BancoBradescoCob400HeaderBsMelranix()
                {
                    Banco = "237",
                    Operacao = EnumTipoDeArquivo.Remessa.To<int>(),
                    LiteralRemessa = "REMESSA",
                    LiteralServico = "COBRANCA",
                    TipoDeServico = "01",
                    Convenio = ContaCorrenteCobranca.CodigoConvenio.RemovaEspacos().RemovaSimbolos(),
                    DataGeracao = System.DateTime.Today,
                    NomeDaEmpresa = ContaCorrenteCobranca.Cedente.Nome.RemoverAcentos().ToUpper(),
                    NomeDoBanco = "BRADESCO",
                    SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
                    NumeroDaRemessa = ContaCorrenteCobranca.NumeroRemessa.ToString()
                };
        }

        /// <summary>
        /// Pre-increment, so each call returns the next number and consumes it even if the record
        /// is later discarded.
        /// </summary>
        private int ObterSequencialRegistroNoArquivo()
        {
            return ++SequencialRegistroArquivo;
        }

        /// <summary>
        /// Cnpj maps to "2", Cpf to "1", and any other value to "0". Callers convert the result to
        /// int.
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
