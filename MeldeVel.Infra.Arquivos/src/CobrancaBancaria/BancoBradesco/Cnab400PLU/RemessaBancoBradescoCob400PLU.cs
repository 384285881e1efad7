/*
 * Builds a fixed-width collection remittance file of four record kinds, which the FileHelpers
 * MultiRecordEngine writes. CrieListaDeRegistros puts the records in file order: one header, then
 * for each collection document a detail-1 record and, when needed, a detail-2 record, then one
 * trailer. Every record takes its sequence number from the shared SequencialRegistroArquivo
 * counter when it is built, so the order of creation is the numbering in the file. The first
 * discount message of a document goes into detail-1. Any further discounts and the fine, interest,
 * protest and other instruction messages go into detail-2. Only messages meant for the remittance
 * (Remessa or BoletoERemessa) are used.
 */
using FileHelpers;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400PLU.Registros;
using MeldeVel.Infra.Tipos.Extensoes;

// ReSharper disable All
namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400PLU
{
    public class RemessaBancoBradescoCob400Plu : BaseGerarArquivoRemessaCobranca
    {
        private const int Zero = 0;

        /// <summary>
        /// Last sequence number handed out. Only ObterSequencialRegistroNoArquivo advances it, one
        /// step per record built.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }

        public RemessaBancoBradescoCob400Plu()
        {
            LayoutBancario = new BancoBradescoCob400LayoutPlu();
        }

        /// <summary>
        /// When writing, the engine picks each object's layout from its runtime type, so the list
        /// may hold only these four record types.
        /// </summary>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine(
                typeof(BancoBradescoCob400HeaderPlu),
                typeof(BancoBradescoCob400Detalhe1Plu),
                typeof(BancoBradescoCob400Detalhe2Plu),
                typeof(BancoBradescoCob400TrailerPlu));
        }

        protected override IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<object>();

            // The order matters for numbering. With two documents, the first with a detail-2:
            // header 1, detail-1 2, detail-2 3, detail-1 4, trailer 5.
            AdicioneHeader(listaDeRegistros);
            AdicioneRegistros(listaDeRegistros);
            AdicioneTrailler(listaDeRegistros);

            return listaDeRegistros;
        }

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            BancoBradescoCob400HeaderPlu registroHeader = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(registroHeader);
        }

        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            // Detail-1 is built before detail-2, so a document's two records get consecutive
            // sequence numbers.
            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                var registroDetalhe1 = ObterRegistroDetalhe1(documento);
                listaDeRegistros.Add(registroDetalhe1);

                var registroDetalhe2 = ObterRegistroDetalhe2(documento);
                // A null here means there is no second discount and no instruction message, so no
                // line and no sequence number are used.
                if (registroDetalhe2 != null)
                    listaDeRegistros.Add(registroDetalhe2);
            }
        }

        private BancoBradescoCob400Detalhe2Plu ObterRegistroDetalhe2(DocumentoCobranca documento)
        {
            var tiposDeMensagens = new List<TipoMensagemEnum> { TipoMensagemEnum.Multa, TipoMensagemEnum.Juros, TipoMensagemEnum.Protesto, TipoMensagemEnum.Outras };
            var destinoMensagenm = new List<DestinoMensagenEnum>() { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };

            // Skip(1) drops the first matching discount, because PreencherDesconto1 puts it in
            // detail-1. With discounts A, B, C and D, A goes to detail-1, B becomes desconto2
            // here, C becomes desconto3, and D is not written.
            var mensagensDesconto = documento.Mensagens.Where(x => x.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagenm.Contains(x.DestinoEnum)).Skip(1).ToList();
            var mensagensInstrucoes = documento.Mensagens.Where(x => tiposDeMensagens.Contains(x.TipoEnum) && destinoMensagenm.Contains(x.DestinoEnum)).ToList();

            // This returns before a sequence number is taken, so a skipped detail-2 leaves no gap
            // in the numbering.
            if (!mensagensDesconto.Any() && !mensagensInstrucoes.Any())
                return null;

            var registroDetalhe2 = new BancoBradescoCob400Detalhe2Plu
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
            };

            var desconto2 = mensagensDesconto.FirstOrDefault();
            if (desconto2 != null)
            {
                registroDetalhe2.DataDesconto2 = desconto2.Data.ToString("ddMMyy");
                registroDetalhe2.ValorDesconto2 += desconto2.Valor;
            }

            var desconto3 = mensagensDesconto.Skip(1).FirstOrDefault();
            if (desconto3 != null)
            {
                registroDetalhe2.DataDesconto3 = desconto3.Data.ToString("ddMMyy");
                registroDetalhe2.ValorDesconto3 = desconto3.Valor;
            }

            // Only the first message of each type is kept: fine goes to Mensagem1, interest to
            // Mensagem2, protest to Mensagem3 and other to Mensagem4. A missing type leaves its
            // field untouched.
            var mensagemM = mensagensInstrucoes.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa && destinoMensagenm.Contains(x.DestinoEnum));
            if (mensagemM != null)
            {
                // The text is uppercased first, then HTML tags are stripped with the
                // RemoverTagHtml extension.
                registroDetalhe2.Mensagem1 = mensagemM.Descricao.ToUpper().RemoverTagHtml();
            }

            var mensagemJ = mensagensInstrucoes.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(x.DestinoEnum));
            if (mensagemJ != null)
            {
                registroDetalhe2.Mensagem2 = mensagemJ.Descricao.ToUpper().RemoverTagHtml();
            }

            var mensagemP = mensagensInstrucoes.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagenm.Contains(x.DestinoEnum));
            if (mensagemP != null)
            {
                registroDetalhe2.Mensagem3 = mensagemP.Descricao.ToUpper().RemoverTagHtml();
            }

            var mensagemO = mensagensInstrucoes.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Outras && destinoMensagenm.Contains(x.DestinoEnum));
            if (mensagemO != null)
            {
                registroDetalhe2.Mensagem4 = mensagemO.Descricao.ToUpper().RemoverTagHtml();
            }

            registroDetalhe2.NossoNumero = ObterNossoNumero(documento);
            // Split('-')[0] keeps the text before the first hyphen, so "1234-5" gives "1234". A
            // value with no hyphen is kept whole.
            registroDetalhe2.Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0];
            registroDetalhe2.NumeroCarteira = ContaCorrenteCobranca.Carteira.Codigo;
            registroDetalhe2.ContaCorrente = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0];
            registroDetalhe2.ContaCorrenteDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta;

            // This must run after the defaults above, because it overwrites agency and account
            // with the document's own cedente data.
            PreencherQuandoOCedenteDoArquivoForDiferenteDoBoleto(documento, registroDetalhe2);

            return registroDetalhe2;
        }

        /// <summary>
        /// Changes nothing unless CendenteDifBoleto is set and AgenciaCedente is non-empty. With no
        /// agency, the account is not replaced either. The account digit changes only when
        /// ContaCedente has a hyphen part.
        /// </summary>
        private static void PreencherQuandoOCedenteDoArquivoForDiferenteDoBoleto(DocumentoCobranca documento, BancoBradescoCob400Detalhe2Plu registroDetalhe2)
        {
            if (!documento.CendenteDifBoleto)
                return;

            if (string.IsNullOrEmpty(documento.AgenciaCedente))
                return;

            registroDetalhe2.Agencia = documento.AgenciaCedente.Split('-')[0];

            // The null-conditional Trim means a null or whitespace-only ContaCedente is treated as
            // absent.
            if (string.IsNullOrEmpty(documento.ContaCedente?.Trim()))
                return;

            var contaCorrente = documento.ContaCedente.Split('-');
            registroDetalhe2.ContaCorrente = contaCorrente[0];

            // "98765-4" gives account "98765" and digit "4". "98765" gives account "98765" and
            // keeps the digit of the configured account.
            if (contaCorrente.Length > 1)
            {
                registroDetalhe2.ContaCorrenteDigito = contaCorrente[1];
            }
        }

        /// <summary>
        /// The initializer sets defaults, then the Preencher methods override them.
        /// PreencherDesconto1 replaces DataLimiteDesconto and ValorDesconto, PreencherProtesto
        /// replaces Instrucao1 and Instrucao2, and PreencherJuros replaces ValorJurosDia. The
        /// sequence number is taken inside the initializer.
        /// </summary>
        private BancoBradescoCob400Detalhe1Plu ObterRegistroDetalhe1(DocumentoCobranca documento)
        {
            var registroDetalhe1 = new BancoBradescoCob400Detalhe1Plu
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
                Endereco = ObterEnderecoCompletoSacado(documento),
                Cep = documento.Sacado.Cep.NoAccents().NoSimbols(),
                DataLimiteDesconto = documento.ValorDesconto > 0 ? documento.DataVencimento.ToString("ddMMyy") : "",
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
            PreencherSacadorAvalista(registroDetalhe1, documento);

            return registroDetalhe1;
        }

        /// <summary>
        /// Returns "0" only for action "01" when the bank issues the slip or generates the number.
        /// In every other case it returns the document's NossoNumero after NoSimbols. For example,
        /// with action "02", the document's own number is sent even if the bank generates it.
        /// </summary>
        private string ObterNossoNumero(DocumentoCobranca documento)
        {
            return (documento.BancoEmiteBoleto || documento.BancoGeraNossoNumero) && ContaCorrenteCobranca.AcaoRemessa == "01" ? 0.ToString() : documento.NossoNumero.NoSimbols();
        }

        private void PreencherDesconto1(BancoBradescoCob400Detalhe1Plu registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>() { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var mensagemDesconto = documento.Mensagens.FirstOrDefault(m => m.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagenm.Contains(m.DestinoEnum));

            if (mensagemDesconto == null)
                return;

            // The per-day bonus field is set only when the account allows a discount per day of
            // early payment and the message code equals DescontoValorPorDiaCorrido. The value is
            // formatted with two decimals, then RemovaSimbolos is applied.
            if (ContaCorrenteCobranca.DescontoPorDiaDeAntecipacao && mensagemDesconto.CodigoInstrucao.To<int>() == TipoDescontoGenericoEnum.DescontoValorPorDiaCorrido.To<int>())
            {
                registroDetalhe1.DescontoBonificadoDia = mensagemDesconto.Valor.ToString("N2").RemovaSimbolos();
            }

            // These overwrite the due-date default from the initializer with the message's own
            // date and value.
            registroDetalhe1.DataLimiteDesconto = mensagemDesconto.Data.ToString("ddMMyy");
            registroDetalhe1.ValorDesconto = mensagemDesconto.Valor;
        }

        private void PreencherProtesto(BancoBradescoCob400Detalhe1Plu registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>() { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var mensagemProtesto = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagenm.Contains(x.DestinoEnum));

            if (mensagemProtesto == null)
                return;

            // A protest message always forces instruction "06" and puts the day count in
            // Instrucao2 with at least two digits, so 5 becomes "05". Any codes taken from the
            // document are replaced.
            registroDetalhe1.Instrucao1 = "06";
            registroDetalhe1.Instrucao2 = mensagemProtesto.DiasAplicar.ToString("00");
        }

        private void PreencherJuros(BancoBradescoCob400Detalhe1Plu registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>() { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var mensagemJuros = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(x.DestinoEnum));

            if (mensagemJuros == null)
                return;

            registroDetalhe1.ValorJurosDia = mensagemJuros.Valor;
        }

        private void PreencherSacadorAvalista(BancoBradescoCob400Detalhe1Plu registroDetalhe1, DocumentoCobranca documento)
        {
            // Nothing is written when there is no guarantor or the guarantor has no name.
            if (documento.SacadorAvalista?.Nome == null)
                return;
            // The document digits are left-padded with zeros to 15, so "12345678000190" becomes
            // "012345678000190". A blank number gives fifteen zeros. PadLeft does not shorten
            // longer values.
            var cpnjSacadorAvalista = string.IsNullOrEmpty(documento.SacadorAvalista.CnpjCpf?.NoSimbols()?.Trim())
                ? "0".PadLeft(15, '0')
                : documento.SacadorAvalista.CnpjCpf?.NoSimbols()?.Trim().PadLeft(15, '0');
            var sacadorAvalista = cpnjSacadorAvalista;
            // The uppercased name is appended straight after the 15 digits, with no separator.
            sacadorAvalista += documento.SacadorAvalista?.Nome?.ToUpper();
            registroDetalhe1.SacadorAvalistaEComplemento = sacadorAvalista;
        }

        private static string ObterEnderecoCompletoSacado(DocumentoCobranca documento)
        {
            // string.Concat turns null parts into empty text, but the separators stay. Type "RUA",
            // street "FLORES", number "10", no complement and district "CENTRO" give "RUA FLORES,
            // 10 - ,CENTRO". Trim then removes the leading space left when the type is missing.
            string[] sacado = { documento.Sacado?.TipoDeEndereco?.NoAccents().ToUpper(),
                    " ", documento.Sacado?.Endereco?.NoAccents().ToUpper(), ", ", documento.Sacado?.NumeroDoEndereco?.NoAccents().ToUpper(), " - ",
                    documento.Sacado?.ComplementoDoEndereco?.NoAccents().ToUpper(),",", documento.Sacado?.BairroDoFavorecido?.NoAccents().ToUpper()};
            var enderecoSacado = string.Concat(sacado).Trim();
            enderecoSacado = enderecoSacado.TrimStart();
            return enderecoSacado;
        }

        private void PreencherMulta(BancoBradescoCob400Detalhe1Plu registroDetalhe1, DocumentoCobranca documento)
        {
            // The percentage is copied even when it is zero. The code is "2" only for a positive
            // percentage and "0" otherwise.
            var codigoSemMulta = 0.ToString();
            var codigoComMulta = "2";
            var destinoMensagenm = new List<DestinoMensagenEnum>() { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };

            var mensagemMulta = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa && destinoMensagenm.Contains(x.DestinoEnum));

            if (mensagemMulta == null)
                return;

            registroDetalhe1.PercentualMulta = mensagemMulta.Percentual;
            registroDetalhe1.CodigoMulta = mensagemMulta.Percentual > 0 ? codigoComMulta : codigoSemMulta;
        }

        /// <summary>
        /// Joins "0", carteira padded to 3, agency padded to 5, account padded to 7 and the digit.
        /// Carteira "9", agency "1234-5", account "98765" and digit "4" give "00090123400987654".
        /// Unlike PreencherQuandoOCedenteDoArquivoForDiferenteDoBoleto, this method replaces the
        /// account even when the document has no agency. A document account without a hyphen part
        /// leaves the digit empty.
        /// </summary>
        private string ObterIdentificacaoDaEmpresaNoBanco(DocumentoCobranca documento)
        {
            string agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0];
            agencia = agencia.PadLeft(5, '0');
            var carteira = ContaCorrenteCobranca.Carteira.Codigo.PadLeft(3, '0');
            var conta = ContaCorrenteCobranca.ContaCedente.NumeroDaConta?.NoSimbols().PadLeft(7, '0');
            var digitoConta = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta?.NoSimbols();

            if (documento.CendenteDifBoleto)
            {
                agencia = !string.IsNullOrEmpty(documento.AgenciaCedente) ? documento.AgenciaCedente.Split('-')[0].PadLeft(5, '0') : agencia;
                if (!string.IsNullOrEmpty(documento.ContaCedente?.Trim()))
                {
                    var contaCorrente = documento.ContaCedente.Split('-');
                    digitoConta = string.Empty;
                    conta = contaCorrente[0].PadLeft(7, '0');

                    if (contaCorrente.Length > 1)
                    {
                        digitoConta = contaCorrente[1];
                    }
                }
            }

            var identificacaoEmpresa = "0" + carteira + agencia + conta + digitoConta;

            return identificacaoEmpresa;
        }

        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            BancoBradescoCob400TrailerPlu registroTrailler = ObterTrailer();
            listaDeRegistros.Add(registroTrailler);
        }

        private BancoBradescoCob400TrailerPlu ObterTrailer()
        {
            // Built last, so its sequence number equals the total count of records in the file.
            var registroTrailer = new BancoBradescoCob400TrailerPlu
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().To<string>()
            };

            return registroTrailer;
        }

        private BancoBradescoCob400HeaderPlu ObterRegistroHeaderArquivo()
        {
            // Built first, so it normally gets sequence number 1. Only the convention code,
            // company name and remittance number come from the account. The generation date is the
            // local date when the header is built.
            var registroHeader = new BancoBradescoCob400HeaderPlu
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

            return registroHeader;
        }

        /// <summary>
        /// The counter is incremented before it is returned, so the first call returns 1 and each
        /// later call returns one more.
        /// </summary>
        private int ObterSequencialRegistroNoArquivo()
        {
            var sequencialRegistro = SequencialRegistroArquivo + 1;
            SequencialRegistroArquivo = sequencialRegistro;
            return sequencialRegistro;
        }

        /// <summary>
        /// CNPJ maps to "2", CPF maps to "1", and any other value maps to "0". The caller converts
        /// the result to int for TipoInscricaoPagador.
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
