/*
 * Builds a Bradesco CNAB 400 collection remittance as an ordered list of record objects, which a
 * FileHelpers MultiRecordEngine writes out. CrieListaDeRegistros emits one header, then a first
 * detail record for each collection document, plus a second detail record when that document needs
 * one, then one trailer. Every record takes its sequence number from a single private counter that
 * increases on each call, so the order in which records are built sets their numbering. Detail
 * fields start from the document and the collection account. Messages meant for the remittance
 * then override some of them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400ATH.Registros;
using MeldeVel.Infra.Arquivos.NotasFiscais;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400ATH
{
    public class RemessaBancoBradescoCob400Obmelor : BaseGerarArquivoRemessaCobranca
    {
        /// <summary>
        /// Running record counter shared by the header, detail and trailer records. It starts at
        /// zero, so the first record built gets 1.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }
        private const int Zero = 0;

        public RemessaBancoBradescoCob400Obmelor()
        {
            LayoutBancario = new BancoBradescoCob400LayoutObmelor();
        }
        /// <summary>
        /// The engine must know all four record classes, because the list returned by
        /// CrieListaDeRegistros mixes them and each object is written with its own class's layout.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine(typeof(BancoBradescoCob400HeaderObmelor), typeof(BancoBradescoCob400Detalhe1Obmelor), typeof(BancoBradescoCob400Detalhe2Obmelor), typeof(BancoBradescoCob400TrailerObmelor));
        }
        protected override IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<object>();

            // The order fixes the numbering: the header is built first and gets 1, and the trailer
            // is built last. For example, with two documents where only the first has a second
            // detail, the header is 1, the first document's records are 2 and 3, the second
            // document's record is 4, and the trailer is 5.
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
            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                // The first detail is built before the second so the second gets the next sequence
                // number. When no second detail is returned, no number is used for it.
                var registroDetalhe1 = ObterRegistroDetalhe1(documento);
                listaDeRegistros.Add(registroDetalhe1);

                var registroDetalhe2 = ObterRegistroDetalhe2(documento);
                if (registroDetalhe2 != null)
                    listaDeRegistros.Add(registroDetalhe2);
            }
        }
        private BancoBradescoCob400Detalhe2Obmelor ObterRegistroDetalhe2(DocumentoCobranca documento)
        {
            var tiposDeMensagens = new List<TipoMensagemEnum>
            {
                TipoMensagemEnum.Multa,
                TipoMensagemEnum.Juros,
                TipoMensagemEnum.Protesto,
                TipoMensagemEnum.Outras
            };

            var destinoMensagenm = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };

            // The first discount meant for the remittance goes into the first detail through
            // PreencherDesconto1, so Skip(1) leaves the rest for this record. With three
            // discounts, the second becomes discount 2 and the third becomes discount 3. Any
            // beyond the third are not written.
            var descontosSecundarios = documento.Mensagens
                .Where(x => x.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagenm.Contains(x.DestinoEnum))
                .Skip(1).ToList();

            var mensagens = documento.Mensagens
                .Where(x => tiposDeMensagens.Contains(x.TipoEnum) && destinoMensagenm.Contains(x.DestinoEnum)).ToList();

            // The second record is produced only when there is an extra discount or a fine,
            // interest, protest or other message. Otherwise the document gets just one detail record.
            if (!descontosSecundarios.Any() && !mensagens.Any())
                return null;

            // The sequence number is taken only after the null check above, so a document without
            // a second record leaves no gap in the numbering.
            var registroDetalhe2 = new BancoBradescoCob400Detalhe2Obmelor
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
            };

            var desconto2 = descontosSecundarios.FirstOrDefault();
            if (desconto2 != null)
            {
                registroDetalhe2.DataDesconto2 = desconto2.Data.ToString("ddMMyy");
                registroDetalhe2.ValorDesconto2 += desconto2.Valor;
            }

            var desconto3 = descontosSecundarios.Skip(1).FirstOrDefault();
            if (desconto3 != null)
            {
                registroDetalhe2.DataDesconto3 = desconto3.Data.ToString("ddMMyy");
                registroDetalhe2.ValorDesconto3 = desconto3.Valor;
            }

            // The four message slots follow a fixed order: fine, interest, protest, then other.
            // Each slot takes the first message of its type, uppercased and stripped of HTML tags.
            // A missing type leaves its slot unset, and later messages do not move up into it.
            var multa = mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa && destinoMensagenm.Contains(x.DestinoEnum));
            if (multa != null)
            {
                registroDetalhe2.Mensagem1 = multa.Descricao.ToUpper().RemoverTagHtml();
            }

            var juros = mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(x.DestinoEnum));
            if (juros != null)
            {
                registroDetalhe2.Mensagem2 = juros.Descricao.ToUpper().RemoverTagHtml();
            }

            var protesto = mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagenm.Contains(x.DestinoEnum));
            if (protesto != null)
            {
                registroDetalhe2.Mensagem3 = protesto.Descricao.ToUpper().RemoverTagHtml();
            }

            var outrasMensagens = mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Outras && destinoMensagenm.Contains(x.DestinoEnum));
            if (outrasMensagens != null)
            {
                registroDetalhe2.Mensagem4 = outrasMensagens.Descricao.ToUpper().RemoverTagHtml();
            }

            registroDetalhe2.NossoNumero = documento.NossoNumero.NoSimbols();
            // Agency and account keep only the text before the first hyphen, so "1234-5" becomes
            // "1234". The account check digit comes from its own field.
            registroDetalhe2.Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0];
            registroDetalhe2.NumeroCarteira = ContaCorrenteCobranca.Carteira.Codigo;
            registroDetalhe2.ContaCorrente = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0];
            registroDetalhe2.ContaCorrenteDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta;

            // This runs after the account-based fields are set, so values taken from the document
            // replace them.
            PreencherQuandoOCedenteDoArquivoForDiferenteDoBoleto(documento, registroDetalhe2);

            return registroDetalhe2;
        }

        /// <summary>
        /// Does nothing unless the document is flagged as having a different cedente and has its
        /// own agency. The agency is never zero-padded here. An account "56789-0" gives account
        /// "56789" and digit "0". An account "56789" with no hyphen keeps the digit already set
        /// from the collection account.
        /// </summary>
        private static void PreencherQuandoOCedenteDoArquivoForDiferenteDoBoleto(
            DocumentoCobranca documento, BancoBradescoCob400Detalhe2Obmelor registroDetalhe2)
        {
            if (!documento.CendenteDifBoleto 
                || string.IsNullOrEmpty(documento.AgenciaCedente))
                return;

            registroDetalhe2.Agencia = documento.AgenciaCedente.Split('-')[0];

            // When the document's account is blank, only the agency is replaced.
            if (string.IsNullOrEmpty(documento.ContaCedente?.Trim())) 
                return;

            var contas = documento.ContaCedente.Split('-');
            registroDetalhe2.ContaCorrente = contas[0];
            if (contas.Length > 1)
            {
                registroDetalhe2.ContaCorrenteDigito = contas[1];
            }
        }

        /// <summary>
        /// The initializer fills the fields from the document and uses one sequence number. The
        /// Preencher steps that follow then overwrite some of those fields from the document's
        /// messages.
        /// </summary>
        private BancoBradescoCob400Detalhe1Obmelor ObterRegistroDetalhe1(DocumentoCobranca documento)
        {
            var registroDetalhe1 = new BancoBradescoCob400Detalhe1Obmelor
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
                DataLimiteDesconto = documento.ValorDesconto > 0 ? documento.DataVencimento.ToString("ddMMyy") : "",
                ValorDesconto = documento.ValorDesconto,
                Especie = documento.TipoDocumento,
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
                ValorJurosDia = documento.JurosPorDia,
                ValorAbatimento = documento.ValorAbatimento
            };

            // These run after the initializer, so message values win. For example, a protest
            // message replaces the document's instruction codes, and an interest message replaces
            // JurosPorDia.
            PreencherDesconto1(registroDetalhe1, documento);
            PreencherMulta(registroDetalhe1, documento);
            PreencherJuros(registroDetalhe1, documento);
            PreencherProtesto(registroDetalhe1, documento);
            PreencherSacadorAvalista(registroDetalhe1, documento);
            PreencherChaveNfeSeNecessaio(registroDetalhe1, documento);

            return registroDetalhe1;
        }
        /// <summary>
        /// Only the first invoice is checked. The key stays unset when there is no invoice or its
        /// key is empty.
        /// </summary>
        private void PreencherChaveNfeSeNecessaio(BancoBradescoCob400Detalhe1Obmelor registroDetalhe1, DocumentoCobranca documento)
        {
            var notaFiscal = documento.NotasFiscais.FirstOrDefault();
            if(notaFiscal != null && !string.IsNullOrEmpty(notaFiscal.Chave))
                registroDetalhe1.ChaveNfe = notaFiscal.Chave;
        }

        /// <summary>
        /// Returns "0" only when the bank either emits the slip or generates the number, and the
        /// action is "01". Examples: BancoEmiteBoleto true with action "01" gives "0". The same
        /// flag with action "02" gives the document's number without symbols. Both flags false with
        /// action "01" also gives the document's number.
        /// </summary>
        private string ObterNossoNumero(DocumentoCobranca documento)
        {
            return !((!documento.BancoEmiteBoleto && !documento.BancoGeraNossoNumero) || ContaCorrenteCobranca.AcaoRemessa != "01")
                ? Zero.ToString()
                : documento.NossoNumero.NoSimbols();
        }

        /// <summary>
        /// Uses the first discount message whose destination is the remittance, whether alone or
        /// together with the slip. Without one, the values from the initializer remain.
        /// </summary>
        private void PreencherDesconto1(BancoBradescoCob400Detalhe1Obmelor registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };

            var desconto = documento.Mensagens.FirstOrDefault(m => m.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagenm.Contains(m.DestinoEnum));
            if (desconto == null) return;

            // The per-day bonus is filled only when the account enables discount per day of
            // anticipation and the message's instruction code equals the per-day-calendar discount
            // code. The value is formatted with two decimals before its symbols are removed.
            if (ContaCorrenteCobranca.DescontoPorDiaDeAntecipacao && desconto.CodigoInstrucao.To<int>() == TipoDescontoGenericoEnum.DescontoValorPorDiaCorrido.To<int>())
            {
                registroDetalhe1.DescontoBonificadoDia = desconto.Valor.ToString("N2").RemovaSimbolos();
            }

            // The message's own date replaces the due-date default set in the initializer.
            registroDetalhe1.DataLimiteDesconto = desconto.Data.ToString("ddMMyy");
            registroDetalhe1.ValorDesconto = desconto.Valor;
        }
        private void PreencherProtesto(BancoBradescoCob400Detalhe1Obmelor registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };

            var protesto = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagenm.Contains(x.DestinoEnum));
            if (protesto == null) return;

            // Instrucao1 gets a fixed code, and Instrucao2 gets the day count as two digits, so
            // DiasAplicar 5 becomes "05".
            registroDetalhe1.Instrucao1 = "06";
            registroDetalhe1.Instrucao2 = protesto.DiasAplicar.ToString("00");
        }
        private void PreencherJuros(BancoBradescoCob400Detalhe1Obmelor registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };

            var juros = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(x.DestinoEnum));
            if(juros == null) return;

            // The interest message's value replaces the document's JurosPorDia.
            registroDetalhe1.ValorJurosDia = juros.Valor;
        }
        private void PreencherSacadorAvalista(BancoBradescoCob400Detalhe1Obmelor registroDetalhe1, DocumentoCobranca documento)
        {
            // The field is left unset when there is no guarantor or the guarantor has no name.
            if (documento.SacadorAvalista?.Nome == null) return;

            // The first 15 characters are the CNPJ or CPF, left-padded with zeros. An empty
            // document number becomes 15 zeros. The uppercased name follows directly, so the name
            // starts at the sixteenth character.
            var cnpjCpf = string.IsNullOrEmpty(documento.SacadorAvalista.CnpjCpf?.NoSimbols()?.Trim())
                ? 0.ToString().PadLeft(15, '0') //15 - ZEROS CASO O CPF ESTIVER VAZIO
                : documento.SacadorAvalista.CnpjCpf?.NoSimbols()?.Trim().PadLeft(15, '0'); //15 - CNPJ OU CPF

            var nome = documento.SacadorAvalista?.Nome?.ToUpper(); //40 - NOME+RAZÃO SOCIAL

            registroDetalhe1.SacadorAvalistaEComplemento = $"{cnpjCpf}{nome}";
        }

        /// <summary>
        /// The nine pieces are joined with fixed separators. string.Concat treats null pieces as
        /// empty, so their separators remain. For example, "RUA", "X", "10", no complement and
        /// "CENTRO" give "RUA X, 10 - ,CENTRO".
        /// </summary>
        private static string ObterEnderecoCompletoSacado(DocumentoCobranca documento)
        {
            var concat = new string[9]
            {
                documento.Sacado.TipoDeEndereco?.NoAccents(), //RUA
                " ", //ESPAÇO
                documento.Sacado?.Endereco?.NoAccents(), // NOME DA RUA
                ", ", //VIRGULA
                documento.Sacado.NumeroDoEndereco?.NoAccents(), //NUMERO
                " - ", //TRAÇO
                documento.Sacado.ComplementoDoEndereco?.NoAccents(), //COMPLEMENTO
                ",", //VIRGULA
                documento.Sacado.BairroDoFavorecido?.NoAccents() //BAIRRO
            };

            // Trimming removes the leading space left when the street type is missing.
            var concatenado = string.Concat(concat).Trim();

            concatenado = concatenado.TrimStart();

            return concatenado;
        }

        /// <summary>
        /// A fine message with a percentage above zero gets code "2". One with zero gets code "0".
        /// The percentage is copied in both cases, and without a fine message nothing is set.
        /// </summary>
        private void PreencherMulta(BancoBradescoCob400Detalhe1Obmelor registroDetalhe1, DocumentoCobranca documento)
        {
            var codigoMultaPercentualSemInformarVlrParaBanco = 0.ToString();
            var codigoMultaPercentual = "2";

            var destinoMensagenm = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };

            var multa = documento.Mensagens.FirstOrDefault(x => 
                x.TipoEnum == TipoMensagemEnum.Multa && destinoMensagenm.Contains(x.DestinoEnum));
            if (multa == null) return;

            registroDetalhe1.PercentualMulta = multa.Percentual;
            registroDetalhe1.CodigoMulta = multa.Percentual > 0 ? codigoMultaPercentual : codigoMultaPercentualSemInformarVlrParaBanco;
        }

        /// <summary>
        /// Layout is "0" + carteira(3) + agencia(5) + conta(7) + digit. For example, carteira "9",
        /// agency "1234-5", account "12345" and digit "6" give "00090123400123456". An account
        /// taken from the document is padded to seven digits too.
        /// </summary>
        private string ObterIdentificacaoDaEmpresaNoBanco(DocumentoCobranca documento)
        {
            // The account check digit normally comes from the account's own field. The
            // document-level branch below can replace the agency, the account and the digit.
            var agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0];
            agencia = agencia.PadLeft(5, '0');
            var carteira = ContaCorrenteCobranca.Carteira.Codigo.PadLeft(3, '0');
            var conta = ContaCorrenteCobranca.ContaCedente.NumeroDaConta?.NoSimbols().PadLeft(7, '0');
            var contaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta?.NoSimbols();

            if (documento.CendenteDifBoleto)
            {
                agencia = string.IsNullOrEmpty(documento.AgenciaCedente)
                    ? agencia
                    : documento.AgenciaCedente.Split('-')[0].PadLeft(5, '0');

                if (!string.IsNullOrEmpty(documento.ContaCedente?.Trim()))
                {
                    var contas = documento.ContaCedente.Split('-');
                    // The digit is cleared first, so a document account without a hyphen yields no
                    // digit, unlike in the second detail, which keeps the account's digit.
                    contaDigito = string.Empty;
                    conta = contas[0].PadLeft(7, '0');
                    if (contas.Length > 1)
                    {
                        contaDigito = contas[1];
                    }
                }
            }

            var identificacaoDaEmpresaNoBanco = "0" + carteira + agencia + conta + contaDigito;
            return identificacaoDaEmpresaNoBanco;
        }

        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            var registroTrailler = ObterTrailer();
            listaDeRegistros.Add(registroTrailler);
        }
        /// <summary>
        /// The trailer is built last, so its sequence number equals the total count of records,
        /// itself included.
        /// </summary>
        private BancoBradescoCob400TrailerObmelor ObterTrailer()
        {
            var registroTrailler = new BancoBradescoCob400TrailerObmelor
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().To<string>()
            };
            return registroTrailler;
        }

        /// <summary>
        /// The bank code and literals are fixed values. DataGeracao is the date at the moment the
        /// header is built. As the first record, the header gets sequence 1.
        /// </summary>
        private BancoBradescoCob400HeaderObmelor ObterRegistroHeaderArquivo() =>
            new BancoBradescoCob400HeaderObmelor
            {
                Banco = "237",
                Operacao = EnumTipoDeArquivo.Remessa.To<int>(),
                LiteralRemessa = "REMESSA",
                LiteralServico = "COBRANCA",
                TipoDeServico = "01",
                Convenio = this.ContaCorrenteCobranca.CodigoConvenio.RemovaEspacos().RemovaSimbolos(),
                DataGeracao = DateTime.Today,
                NomeDaEmpresa = this.ContaCorrenteCobranca.Cedente.Nome.RemoverAcentos().ToUpper(),
                NomeDoBanco = "BRADESCO",
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
                NumeroDaRemessa = this.ContaCorrenteCobranca.NumeroRemessa.ToString()
            };
        /// <summary>
        /// Pre-increment returns the new value: the first call returns 1, the second returns 2, and
        /// so on.
        /// </summary>
        private int ObterSequencialRegistroNoArquivo()
        {
            return ++SequencialRegistroArquivo;
        }
        /// <summary>
        /// Maps CNPJ to "2", CPF to "1" and any other type to "0". The caller converts the result
        /// to int.
        /// </summary>
        private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
            => cendenteTipoDeInscricao switch
            {
                EnumTipoDeInscricaoGenerico.Cnpj => "2",
                EnumTipoDeInscricaoGenerico.Cpf => "1",
                _ => "0"
            };
    }
}
