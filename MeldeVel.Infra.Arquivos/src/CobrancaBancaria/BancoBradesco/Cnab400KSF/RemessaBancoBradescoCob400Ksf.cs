/*
 * Builds the records of a bank collection remittance file: a header, then for each collection
 * document of the account one or two detail records, then a trailer, in that order. A FileHelpers
 * MultiRecordEngine that knows the four record classes writes them. Every record takes its
 * sequence number from one counter on the instance, so the order in which records are built is the
 * order of their numbers. Detail fields come from the document and the account, and are then
 * overwritten by the document's messages whose destination is BoletoERemessa or Remessa, and by a
 * separate beneficiary agency or account when the document flags one.
 */
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400KSF.Registros;
using MeldeVel.Infra.Tipos.Extensoes;
using FileHelpers;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400KSF
{
    public class RemessaBancoBradescoCob400Ksf : BaseGerarArquivoRemessaCobranca
    {
        private const int Zero = 0;

        /// <summary>
        /// Record counter shared by the header, both detail types and the trailer. It is 0 on a new
        /// instance, and ObterSequencialRegistroNoArquivo is the only code that changes it.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }

        public RemessaBancoBradescoCob400Ksf() : base()
        {
            // Assigns this bank and format's layout object to the inherited LayoutBancario
            // property.
            LayoutBancario = new BancoBradescoCob400LayoutKsf();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // The list from CrieListaDeRegistros holds only instances of these four types. The
            // engine writes each object with the layout of its own class.
            return new MultiRecordEngine(
                typeof(BancoBradescoCob400HeaderKsf),
                typeof(BancoBradescoCob400Detalhe1Ksf),
                typeof(BancoBradescoCob400Detalhe2Ksf),
                typeof(BancoBradescoCob400TrailerKsf)
            );
        }

        protected override IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<Object>();

            // The order of these three calls fixes the numbering. The header gets 1, the details
            // follow in document order, and the trailer's number equals the total record count.
            // Example: two documents, only the second with a second detail record, gives header 1,
            // details 2, 3 and 4, and trailer 5.
            AdicioneHeader(listaDeRegistros);
            AdicioneRegistros(listaDeRegistros);
            AdicioneTrailler(listaDeRegistros);

            return listaDeRegistros;
        }

        private void AdicioneHeader(List<Object> listaDeRegistros)
        {
            var registro = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(registro);
        }

        private void AdicioneRegistros(List<Object> listaDeRegistros)
        {
            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                // The first detail record is built before the second, so it always takes the lower
                // sequence number.
                var registroDetalhe1 = ObterRegistroDetalhe1(documento);
                listaDeRegistros.Add(registroDetalhe1);

                var registroDetalhe2 = ObterRegistroDetalhe2(documento);
                // The second record is optional. A null means the document had nothing for it, and
                // no sequence number was used.
                if (registroDetalhe2 != null)
                    listaDeRegistros.Add(registroDetalhe2);
            }
        }

        private BancoBradescoCob400Detalhe2Ksf ObterRegistroDetalhe2(DocumentoCobranca documento)
        {
            List<TipoMensagemEnum> tiposDeMensagens = new List<TipoMensagemEnum>() { TipoMensagemEnum.Multa, TipoMensagemEnum.Juros, TipoMensagemEnum.Protesto, TipoMensagemEnum.Outras };
            List<DestinoMensagenEnum> destinoMensagenm = new List<DestinoMensagenEnum>() { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };

            // Takes the same discount messages that PreencherDesconto1 reads and skips the first
            // one, which goes into the first detail record. Example: discounts D1 to D4 send D1 to
            // the first record, D2 to Desconto2 and D3 to Desconto3, and D4 is not written.
            List<IMensagem> descontos = documento.Mensagens.Where(x => x.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagenm.Contains(x.DestinoEnum)).Skip(1).ToList();
            // This filter admits fine, interest, protest and other messages; the first "Outras"
            // one goes to Mensagem4 further down.
            List<IMensagem> outrasMsgs = documento.Mensagens.Where(x => tiposDeMensagens.Contains(x.TipoEnum) && destinoMensagenm.Contains(x.DestinoEnum)).ToList();
            // Returns before the counter is incremented, so a skipped record leaves no gap in the
            // numbering.
            if (!descontos.Any() && !outrasMsgs.Any()) return null;

            var registroDetalhe2 = new BancoBradescoCob400Detalhe2Ksf
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
            };

            var desconto2 = descontos.FirstOrDefault();
            if (desconto2 != null)
            {
                registroDetalhe2.DataDesconto2 = desconto2.Data.ToString("ddMMyy");
                // Adds to whatever ValorDesconto2 the new record starts with, while the third
                // discount is assigned directly.
                registroDetalhe2.ValorDesconto2 += desconto2.Valor;
            }

            var desconto3 = descontos.Skip(1).FirstOrDefault();
            if (desconto3 != null)
            {
                registroDetalhe2.DataDesconto3 = desconto3.Data.ToString("ddMMyy");
                registroDetalhe2.ValorDesconto3 = desconto3.Valor;
            }

            var msgMulta = outrasMsgs.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa && destinoMensagenm.Contains(x.DestinoEnum));
            if (msgMulta != null)
            {
                // Each of the four message slots gets the description of the first message of its
                // type, uppercased and with HTML tags removed. A type with no message leaves its
                // slot unset.
                registroDetalhe2.Mensagem1 = msgMulta.Descricao.ToUpper().RemoverTagHtml();
            }


            var msgJuros = outrasMsgs.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(x.DestinoEnum));
            if (msgJuros != null)
            {
                registroDetalhe2.Mensagem2 = msgJuros.Descricao.ToUpper().RemoverTagHtml();
            }


            var msgProtesto = outrasMsgs.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagenm.Contains(x.DestinoEnum));
            if (msgProtesto != null)
            {
                registroDetalhe2.Mensagem3 = msgProtesto.Descricao.ToUpper().RemoverTagHtml();
            }

            var msgOutras = outrasMsgs.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Outras && destinoMensagenm.Contains(x.DestinoEnum));
            if (msgOutras != null)
            {
                registroDetalhe2.Mensagem4 = msgOutras.Descricao.ToUpper().RemoverTagHtml();
            }

            registroDetalhe2.NossoNumero = ObterNossoNumero(documento);
            // Keeps the agency text before the first '-', for example "1234-5" becomes "1234". The
            // account is cut the same way, and the check digit comes from its own field.
            registroDetalhe2.Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0];
            registroDetalhe2.NumeroCarteira = ContaCorrenteCobranca.Carteira.Codigo;
            registroDetalhe2.ContaCorrente = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0];
            registroDetalhe2.ContaCorrenteDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta;

            // Runs last so that a different beneficiary can replace the agency and account set
            // just above.
            PreencherQuandoOCedenteDoArquivoForDiferenteDoBoleto(documento, registroDetalhe2);

            return registroDetalhe2;
        }

        private static void PreencherQuandoOCedenteDoArquivoForDiferenteDoBoleto(DocumentoCobranca documento, BancoBradescoCob400Detalhe2Ksf registroDetalhe2)
        {
            // Does nothing unless the document flags a different beneficiary and has a beneficiary
            // agency. An empty AgenciaCedente stops here before the account is looked at, so both
            // agency and account stay those of the file's account.
            if (!documento.CendenteDifBoleto || string.IsNullOrEmpty(documento.AgenciaCedente)) return;

            registroDetalhe2.Agencia = documento.AgenciaCedente.Split('-')[0];
            // A null, empty or all-blank beneficiary account keeps the file's account and digit,
            // while the agency is already replaced.
            if (string.IsNullOrEmpty(documento.ContaCedente?.Trim())) return;

            var contaCorrenteDoBeneficiario = documento.ContaCedente.Split('-');
            registroDetalhe2.ContaCorrente = contaCorrenteDoBeneficiario[0];
            // Example: "98765-4" gives account "98765" and digit "4". Without a '-' the whole text
            // is the account and the digit set earlier from the file's account stays.
            if (contaCorrenteDoBeneficiario.Length > 1M)
            {
                registroDetalhe2.ContaCorrenteDigito = contaCorrenteDoBeneficiario[1];
            }
        }

        private BancoBradescoCob400Detalhe1Ksf ObterRegistroDetalhe1(DocumentoCobranca documento)
        {
            var registroDetalhe1 = new BancoBradescoCob400Detalhe1Ksf
            {
                IdentificacaoDaEmpresaNoBanco = ObterIdentificacaoDaEmpresaNoBanco(documento),
                Aceite = documento.Aceito,
                EmitenteBoleto = (documento.BancoEmiteBoleto ? "1" : "2"),
                CodigoOcorrencia = ContaCorrenteCobranca.AcaoRemessa,
                Instrucao1 = documento.CodigoInstrucao1,
                Instrucao2 = documento.CodigoInstrucao2,
                SeuNumero = documento.NumeroControle,
                NossoNumero = ObterNossoNumero(documento),
                DataEmissao = documento.DataDocumento,
                DataVencimento = documento.DataVencimento,
                NumeroDoDocumento = documento.NumeroDocumento.RemoveCharacter("_", " "),
                ValorDoTitulo = documento.ValorDocumento,
                TipoInscricaoPagador = ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao).To<int>(),
                InscricaoPagador = documento.Sacado.CnpjCpf.NoSimbols(),
                NomePagador = documento.Sacado.Nome.NoAccents().NoSimbols(),
                Endereco = ObterEnderecoCompletoSacado(documento),
                Cep = documento.Sacado.Cep.NoAccents().NoSimbols(),
                DataLimiteDesconto = (documento.ValorDesconto > 0M ? documento.DataVencimento.ToString("ddMMyy") : ""),
                ValorDesconto = documento.ValorDesconto,
                Especie = documento.TipoDocumento,
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
                ValorJurosDia = documento.JurosPorDia,
                ValorAbatimento = documento.ValorAbatimento
            };

            // These steps run after the initializer, so message data overrides the document's own
            // instruction codes, interest, discount and guarantor fields. PreencherProtesto
            // replaces Instrucao1 and Instrucao2, and PreencherJuros replaces ValorJurosDia.
            PreencherDesconto1(registroDetalhe1, documento);
            PreencherMulta(registroDetalhe1, documento);
            PreencherJuros(registroDetalhe1, documento);
            PreencherProtesto(registroDetalhe1, documento);
            PreencherSacadorAvalista(registroDetalhe1, documento);

            return registroDetalhe1;
        }

        private string ObterNossoNumero(DocumentoCobranca documento)
        {
            // Sends the document's own number with symbols removed when the bank neither issues
            // the slip nor generates the number, or when the action is anything other than "01".
            // Otherwise it sends "0". Example: action "01" with BancoEmiteBoleto true gives "0",
            // and action "02" gives the document's number.
            return (!documento.BancoEmiteBoleto && !documento.BancoGeraNossoNumero) || ContaCorrenteCobranca.AcaoRemessa != "01"
                ? documento.NossoNumero.NoSimbols()
                : 0.ToString();
        }

        private void PreencherDesconto1(BancoBradescoCob400Detalhe1Ksf registroDetalhe1, DocumentoCobranca documento)
        {
            List<DestinoMensagenEnum> destinoMensagenm = new List<DestinoMensagenEnum>() { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            // The first discount message with a remittance destination. ObterRegistroDetalhe2
            // skips exactly this one.
            var desconto1 = documento.Mensagens.FirstOrDefault(m => m.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagenm.Contains(m.DestinoEnum));
            if (desconto1 == null) return;
            
            var permitirConcederDescontoPorDiaDeAntecipacao = ContaCorrenteCobranca.DescontoPorDiaDeAntecipacao;
            // The per-day bonus field is filled only when the account allows a discount per day of
            // early payment and the message's instruction code matches DescontoValorPorDiaCorrido.
            if (permitirConcederDescontoPorDiaDeAntecipacao && desconto1.CodigoInstrucao.To<int>() == TipoDescontoGenericoEnum.DescontoValorPorDiaCorrido.To<int>())
            {
                // Formats with two decimals using "N2", which follows the current culture's
                // separators, and then strips symbols.
                registroDetalhe1.DescontoBonificadoDia = desconto1.Valor.ToString("N2").RemovaSimbolos();
            }

            // Date and value are taken from the message whether or not the per-day condition held.
            registroDetalhe1.DataLimiteDesconto = desconto1.Data.ToString("ddMMyy");
            registroDetalhe1.ValorDesconto = desconto1.Valor;
        }

        private void PreencherProtesto(BancoBradescoCob400Detalhe1Ksf registroDetalhe1, DocumentoCobranca documento)
        {
            List<DestinoMensagenEnum> destinoMensagenm = new List<DestinoMensagenEnum>() { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };

            var msgProvista = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagenm.Contains(x.DestinoEnum));
            if (msgProvista == null) return;

            registroDetalhe1.Instrucao1 = "06";
            // The protest message's days are formatted to at least two digits, so 5 becomes "05",
            // and a value above 99 keeps all its digits.
            registroDetalhe1.Instrucao2 = msgProvista.DiasAplicar.ToString("00");
        }

        private void PreencherJuros(BancoBradescoCob400Detalhe1Ksf registroDetalhe1, DocumentoCobranca documento)
        {
            List<DestinoMensagenEnum> destinoMensagenm = new List<DestinoMensagenEnum>() { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };

            var jurosMora = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(x.DestinoEnum));
            if (jurosMora == null) return;

            registroDetalhe1.ValorJurosDia = jurosMora.Valor;
        }

        private void PreencherSacadorAvalista(BancoBradescoCob400Detalhe1Ksf registroDetalhe1, DocumentoCobranca documento)
        {
            // Skipped when there is no guarantor or the guarantor has no name.
            if (documento.SacadorAvalista?.Nome == null) return;

            // Left-pads the document number with zeros to 15 characters, so an 11-digit number
            // gets four leading zeros. A missing or blank number gives fifteen zeros. Longer
            // values are not cut.
            var cnpjCpfSacadorAvalista = string.IsNullOrEmpty(documento.SacadorAvalista.CnpjCpf?.NoSimbols()?.Trim())
                ? 0.ToString().PadLeft(15, '0')
                : documento.SacadorAvalista.CnpjCpf?.NoSimbols()?.Trim().PadLeft(15, '0');

            // The field is the padded number immediately followed by the uppercased name, with no
            // separator.
            var nomeSacadorAvalista = cnpjCpfSacadorAvalista + documento.SacadorAvalista?.Nome?.ToUpper();
            registroDetalhe1.SacadorAvalistaEComplemento = nomeSacadorAvalista;
        }

        private static string ObterEnderecoCompletoSacado(DocumentoCobranca documento)
        {
			// Joins address type, street, number, complement and district, accent-free and
			// uppercased. A null part adds nothing, but its separators stay. Example: "RUA",
			// "FLORES", "10", no complement and "CENTRO" give "RUA FLORES, 10 - ,CENTRO".
			var sacado = (documento.Sacado?.TipoDeEndereco?.NoAccents().ToUpper() + " " + documento.Sacado?.Endereco?.NoAccents().ToUpper() + ", " +
						documento.Sacado?.NumeroDoEndereco?.NoAccents().ToUpper() + " - " + documento.Sacado?.ComplementoDoEndereco?.NoAccents().ToUpper() +
						"," + documento.Sacado?.BairroDoFavorecido?.NoAccents().ToUpper()).Trim();

            sacado = sacado.TrimStart();

            return sacado;
        }

        private void PreencherMulta(BancoBradescoCob400Detalhe1Ksf registroDetalhe1,DocumentoCobranca documento)
        {
            var codigoMulta0NaoCobrarMulta = 0.ToString();
            var codigoMulta2PercentualSeraCobradoACada30 = "2";
            List<DestinoMensagenEnum> destinoMensagenm = new List<DestinoMensagenEnum>() { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };

            var msgMulta = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa && destinoMensagenm.Contains(x.DestinoEnum));
            if (msgMulta == null) return;

            registroDetalhe1.PercentualMulta = msgMulta.Percentual;
            // A percentage above zero selects code "2" and anything else selects "0". The
            // percentage is copied either way.
            registroDetalhe1.CodigoMulta = msgMulta.Percentual > 0M ? codigoMulta2PercentualSeraCobradoACada30 : codigoMulta0NaoCobrarMulta;
        }

        private string ObterIdentificacaoDaEmpresaNoBanco(DocumentoCobranca documento)
        {
            // Agency before the first '-' is padded to 5 digits, carteira to 3, and the account
            // with symbols removed to 7. Padding never shortens a longer value.
            string agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0];
            agencia = agencia.PadLeft(5, '0');
            string carteira = ContaCorrenteCobranca.Carteira.Codigo.PadLeft(3, '0');
            var contaCorrente = ContaCorrenteCobranca.ContaCedente.NumeroDaConta?.NoSimbols().PadLeft(7, '0');
            var contaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta?.NoSimbols();

            if (documento.CendenteDifBoleto)
            {
                // With a different beneficiary, a non-empty AgenciaCedente replaces the agency
                // even when the beneficiary account is blank.
                agencia = !string.IsNullOrEmpty(documento.AgenciaCedente) ? documento.AgenciaCedente.Split('-')[0].PadLeft(5, '0') : agencia;
                if (!string.IsNullOrEmpty(documento.ContaCedente?.Trim())) 
                {
                    var contaCorrenteDoCedente = documento.ContaCedente.Split('-');
                    // A beneficiary account without '-' ends up with an empty check digit, unlike
                    // the second record, which keeps the file account's digit. This account is also
                    // padded to 7 digits.
                    contaDigito = String.Empty;
                    contaCorrente = contaCorrenteDoCedente[0].PadLeft(7, '0');
                    if (contaCorrenteDoCedente.Length > 1M)
                    {
                        contaDigito = contaCorrenteDoCedente[1];
                    }
                }
            }
            
            // Example: carteira "9", agency "1234-5", account "12345" and digit "6" give "0" +
            // "009" + "01234" + "0012345" + "6" = "00090123400123456". A null account or digit
            // adds nothing to the text.
            var identificacaoNoBanco = "0" + carteira + agencia + contaCorrente + contaDigito;

            return identificacaoNoBanco;
        }

        private void AdicioneTrailler(List<Object> listaDeRegistros)
        {
            var registro = ObterTrailer();
            listaDeRegistros.Add(registro);
        }

        private BancoBradescoCob400TrailerKsf ObterTrailer()
        {
            // Built last, so its sequence number is the count of all records, header included.
            var trailer = new BancoBradescoCob400TrailerKsf
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().To<string>()
            };

            return trailer;
        }

        /// <summary>
        /// Built first, so on a new instance it takes sequence 1. The generation date is the
        /// machine's current local date.
        /// </summary>
        private BancoBradescoCob400HeaderKsf ObterRegistroHeaderArquivo() => new BancoBradescoCob400HeaderKsf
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
        /// Pre-increment, so the first call returns 1 and each record built afterwards gets the
        /// next number.
        /// </summary>
        private int ObterSequencialRegistroNoArquivo() => ++SequencialRegistroArquivo;

        private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
        {
            // Cnpj maps to "2", Cpf to "1" and any other value to "0". ObterRegistroDetalhe1
            // converts the result to int.
            switch (cendenteTipoDeInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cnpj: return "2";
                case EnumTipoDeInscricaoGenerico.Cpf: return "1";
                default: return "0";
            }
        }
    }
}
