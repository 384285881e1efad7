/*
 * Builds a Bradesco CNAB 400 collection remittance as a list of fixed-layout records written by a
 * FileHelpers multi-record engine. The list is one header, then one detail-1 per collection
 * document, each optionally followed by a detail-2, then one trailer. Every record takes its
 * sequential number from one instance counter when it is built, so the header, detail and trailer
 * methods must run in that order for the numbers to run 1, 2, 3… across the file. Account, agency,
 * wallet and company data come from ContaCorrenteCobranca, and each document's messages decide the
 * discount, fine, interest, protest and free-text fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400BELSAVEX.Registros;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400BELSAVEX
{
    public class RemessaBancoBradescoCob400Belsavex : BaseGerarArquivoRemessaCobranca 
    {
        private const int Zero = 0;
        /// <summary>
        /// Running record number for the file; it starts at zero on a new instance and each record
        /// increments it once.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }

        public RemessaBancoBradescoCob400Belsavex() 
        {
            // Sets the layout object the base class holds for this bank and format.
            this.LayoutBancario = new BancoBradescoCob400LayoutBelsavex();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // The engine can only write objects of these four record types, so every item
            // CrieListaDeRegistros returns must be one of them.
            return new MultiRecordEngine(typeof(BancoBradescoCob400HeaderBelsavex),
                typeof(BancoBradescoCob400Detalhe1Belsavex),
                typeof(BancoBradescoCob400Detalhe2Belsavex),
                typeof(BancoBradescoCob400TrailerBelsavex));
        }

        protected override IEnumerable CrieListaDeRegistros()
        {
            // The order of these three calls fixes both the record order in the file and the
            // sequence numbers, because each record reads the counter as it is built.
            var listaDeRegistros = new List<object>();
            this.AdicioneHeader(listaDeRegistros);
            this.AdicioneRegistros(listaDeRegistros);
            this.AdicioneTrailler(listaDeRegistros);
            return listaDeRegistros;
        }

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            var headerArquivo = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(headerArquivo);
        }

        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            // Detail-1 is built before detail-2, so a document's pair gets consecutive sequence
            // numbers, for example 2 and 3 after a header numbered 1.
            foreach (var documento in this.ContaCorrenteCobranca.DocumentosCobranca)
            {
                var registroDetalhe1 = this.ObterRegistroDetalhe1(documento);
                listaDeRegistros.Add(registroDetalhe1);

                // Null when the slip has no extra discounts and no fine, interest, protest or other
                // message; nothing is added and no sequence number is used up.
                var registroDetalhe2 = this.ObterRegistroDetalhe2(documento);
                if (registroDetalhe2 != null)
                    listaDeRegistros.Add(registroDetalhe2);
            }
        }

        private BancoBradescoCob400Detalhe2Belsavex ObterRegistroDetalhe2(DocumentoCobranca documento)
        {
            // Only messages of these four types, sent to the remittance or to both slip and
            // remittance, can fill the four free-text fields of detail-2.
            var tiposDeMensagens = new List<TipoMensagemEnum>
            {
                TipoMensagemEnum.Multa,
                TipoMensagemEnum.Juros,
                TipoMensagemEnum.Protesto,
                TipoMensagemEnum.Outras
            };
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            // Skip(1) leaves the first eligible discount to PreencherDesconto1 on detail-1. The
            // second goes to DataDesconto2/ValorDesconto2 and the third to
            // DataDesconto3/ValorDesconto3. A fourth or later discount is not written.
            var listMensagemSegundoDesconto = documento.Mensagens.Where(x => x.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagenm.Contains(x.DestinoEnum)).Skip(1).ToList();
            var listMensagensDetalhe1 = documento.Mensagens.Where(x => tiposDeMensagens.Contains(x.TipoEnum) && destinoMensagenm.Contains(x.DestinoEnum)).ToList();
            if (!listMensagemSegundoDesconto.Any() && !listMensagensDetalhe1.Any())
                return null;

            // The sequence number is drawn only after the null check above, so a document without
            // a detail-2 does not leave a gap.
            var registroDetalhe2 = new BancoBradescoCob400Detalhe2Belsavex
            {
                SequencialArquivo = this.ObterSequencialRegistroNoArquivo().ToString()
            };

            var segundaMensagemDesconto = listMensagemSegundoDesconto.FirstOrDefault();
            if (segundaMensagemDesconto != null)
            {
                registroDetalhe2.DataDesconto2 = segundaMensagemDesconto.Data.ToString("ddMMyy");
                // The value is added to whatever ValorDesconto2 holds on a new record, not
                // assigned as ValorDesconto3 is.
                registroDetalhe2.ValorDesconto2 += segundaMensagemDesconto.Valor;
            }

            var terceiraMensagemDesconto = listMensagemSegundoDesconto.Skip(1).FirstOrDefault();
            if (terceiraMensagemDesconto != null)
            {
                registroDetalhe2.DataDesconto3 = terceiraMensagemDesconto.Data.ToString("ddMMyy");
                registroDetalhe2.ValorDesconto3 = terceiraMensagemDesconto.Valor;
            }

            var multa = listMensagensDetalhe1.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa && destinoMensagenm.Contains(x.DestinoEnum));
            if (multa != null)
            {
                // Fine text goes in Mensagem1, interest in Mensagem2, protest in Mensagem3 and
                // other in Mensagem4. Each field takes only the first message of its type,
                // upper-cased and with HTML tags removed.
                registroDetalhe2.Mensagem1 = multa.Descricao.ToUpper().RemoverTagHtml();
            }

            var juros = listMensagensDetalhe1.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(x.DestinoEnum));
            if (juros != null)
            {
                registroDetalhe2.Mensagem2 = juros.Descricao.ToUpper().RemoverTagHtml();
            }

            var protest = listMensagensDetalhe1.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagenm.Contains(x.DestinoEnum));
            if (protest != null)
            {
                registroDetalhe2.Mensagem3 = protest.Descricao.ToUpper().RemoverTagHtml();
            }
            
            // The list above was filtered to fine, interest, protest and other types, so this lookup
            // over it finds the first Outras message for Mensagem4.
            var outroMensagem = listMensagensDetalhe1.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Outras && destinoMensagenm.Contains(x.DestinoEnum));
            if (outroMensagem != null)
            {
                registroDetalhe2.Mensagem4 = outroMensagem.Descricao.ToUpper().RemoverTagHtml();
            }

            registroDetalhe2.NossoNumero = documento.NossoNumero.NoSimbols();
            // Split('-')[0] keeps the part before the hyphen, so an agency "1234-5" is written as
            // "1234". A value with no hyphen is kept whole.
            registroDetalhe2.Agencia = this.ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0];
            registroDetalhe2.NumeroCarteira = this.ContaCorrenteCobranca.Carteira.Codigo;
            registroDetalhe2.ContaCorrente = this.ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0];
            registroDetalhe2.ContaCorrenteDigito = this.ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta;
            // Runs last so it can replace the default agency, account and digit set just above.
            PreencherQuandoOCedenteDoArquivoForDiferenteDoBoleto(documento, registroDetalhe2);
            return registroDetalhe2;
        }

        private static void PreencherQuandoOCedenteDoArquivoForDiferenteDoBoleto(DocumentoCobranca documento, BancoBradescoCob400Detalhe2Belsavex registroDetalhe2)
        {                        
            // This only applies when the document carries its own payee agency. If AgenciaCedente
            // is empty, the account is not replaced either, even when ContaCedente is set.
            if (!documento.CendenteDifBoleto || string.IsNullOrEmpty(documento.AgenciaCedente)) return;

            registroDetalhe2.Agencia = documento.AgenciaCedente.Split('-')[0];

            if (string.IsNullOrEmpty(documento.ContaCedente?.Trim())) return;

            string[] dadosConta = documento.ContaCedente.Split('-');
            // Unlike ObterIdentificacaoDaEmpresaNoBanco, the account here is not padded or
            // stripped of symbols. An account with no hyphen keeps the default account's check
            // digit instead of blanking it.
            registroDetalhe2.ContaCorrente = dadosConta[0];

            if (dadosConta.Length > 1)
            {
                registroDetalhe2.ContaCorrenteDigito = dadosConta[1]; 
            }
        }

        private BancoBradescoCob400Detalhe1Belsavex ObterRegistroDetalhe1(DocumentoCobranca documento)
        {
            // Several fields set here are defaults that the Preencher calls below may overwrite.
            // Instrucao1/Instrucao2 are replaced when there is a protest message, ValorJurosDia
            // when there is an interest message, and the discount date and value when there is a
            // discount message.
            var registroDetalhe1 = new BancoBradescoCob400Detalhe1Belsavex
            {
                IdentificacaoDaEmpresaNoBanco = this.ObterIdentificacaoDaEmpresaNoBanco(documento),
                Aceite = documento.Aceito ,
                EmitenteBoleto = documento.BancoEmiteBoleto ? "6" : "8",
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
                DataLimiteDesconto = documento.ValorDesconto > decimal.Zero ? documento.DataVencimento.ToString("ddMMyy") : "",
                ValorDesconto = documento.ValorDesconto,
                Especie = documento.TipoDocumento,
                SequencialArquivo = this.ObterSequencialRegistroNoArquivo().ToString(),
                ValorJurosDia = documento.JurosPorDia,
                ValorAbatimento = documento.ValorAbatimento
            };

            this.PreencherDesconto1(registroDetalhe1, documento);
            this.PreencherMulta(registroDetalhe1, documento);
            this.PreencherJuros(registroDetalhe1, documento);
            this.PreencherProtesto(registroDetalhe1, documento);
            this.PreencherSacadorAvalista(registroDetalhe1, documento);

            return registroDetalhe1;
        }

        private string ObterNossoNumero(DocumentoCobranca documento)
        {
            // For remittance action "01", when the bank issues the slip or generates the number,
            // the field is sent as "0". In every other case it is the document's own number run
            // through NoSimbols.
            return (documento.BancoEmiteBoleto || documento.BancoGeraNossoNumero) && this.ContaCorrenteCobranca.AcaoRemessa == "01" ? 0.ToString() : documento.NossoNumero.NoSimbols();
        }

        private void PreencherDesconto1(BancoBradescoCob400Detalhe1Belsavex registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var mensagem = documento.Mensagens.FirstOrDefault(m => m.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagenm.Contains(m.DestinoEnum));
            if (mensagem == null)
                return;
            // The per-day bonus field is filled only when the account enables per-day
            // early-payment discount and the message's instruction code equals
            // DescontoValorPorDiaCorrido. The value is formatted "N2", which uses the current
            // culture's separators, before RemovaSimbolos.
            if (this.ContaCorrenteCobranca.DescontoPorDiaDeAntecipacao &&  mensagem.CodigoInstrucao.To<int>() == TipoDescontoGenericoEnum.DescontoValorPorDiaCorrido.To<int>())
            {
                registroDetalhe1.DescontoBonificadoDia = mensagem.Valor.ToString("N2").RemovaSimbolos();
            }

            // The first eligible discount message overrides the date and value defaults taken from
            // the document in ObterRegistroDetalhe1.
            registroDetalhe1.DataLimiteDesconto = mensagem.Data.ToString("ddMMyy");
            registroDetalhe1.ValorDesconto = mensagem.Valor;
        }

        private void PreencherProtesto(BancoBradescoCob400Detalhe1Belsavex registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var mensagem = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagenm.Contains(x.DestinoEnum));
            if (mensagem == null)
                return;
            // A protest message replaces both instruction codes. Instrucao2 holds the days
            // formatted "00", so 5 becomes "05", while 120 stays "120".
            registroDetalhe1.Instrucao1 = "06";
            registroDetalhe1.Instrucao2 = mensagem.DiasAplicar.ToString("00");
        }

        private void PreencherJuros(BancoBradescoCob400Detalhe1Belsavex registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var mensagem = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(x.DestinoEnum));
            if (mensagem == null)
                return;
            // Replaces the JurosPorDia default with the message value.
            registroDetalhe1.ValorJurosDia = mensagem.Valor;
        }

        private void PreencherSacadorAvalista(BancoBradescoCob400Detalhe1Belsavex registroDetalhe1, DocumentoCobranca documento)
        {
            // Without a guarantor name nothing is written, even if a document number exists.
            if (documento.SacadorAvalista?.Nome == null) 
                return;
            
            // An 11-digit CPF is left-padded to 15 characters with four zeros. A missing or blank
            // number becomes fifteen zeros. The upper-cased name follows straight after with no
            // separator.
            var sacadoAvalistaEComplemento = !string.IsNullOrEmpty(documento.SacadorAvalista.CnpjCpf?.NoSimbols()?.Trim()) ? documento.SacadorAvalista.CnpjCpf.NoSimbols()?.Trim().PadLeft(15, '0') : 0.ToString().PadLeft(15, '0');
            sacadoAvalistaEComplemento += documento.SacadorAvalista?.Nome?.ToUpper();

            registroDetalhe1.SacadorAvalistaEComplemento = sacadoAvalistaEComplemento;
        }

        private static string ObterEnderecoCompletoSacado(DocumentoCobranca documento)
        {
            // string.Concat turns null parts into empty strings, but the separators stay. A payer
            // with street "RUA A", number "10", no complement and neighbourhood "CENTRO" gives
            // "RUA A, 10 - ,CENTRO" once the leading space from the missing address type is
            // trimmed.
            var endereco = string.Concat(new[]
            {
                documento.Sacado?.TipoDeEndereco?.NoAccents().ToUpper(),
                " ",
                documento.Sacado?.Endereco?.NoAccents().ToUpper(),
                ", ",
                documento.Sacado?.NumeroDoEndereco?.NoAccents().ToUpper(),
                " - ",
                documento.Sacado?.ComplementoDoEndereco?.NoAccents().ToUpper(),
                ",",
                documento.Sacado?.BairroDoFavorecido?.NoAccents().ToUpper()
            }).Trim();

            endereco = endereco.TrimStart();
            return endereco;
        }

        private void PreencherMulta(BancoBradescoCob400Detalhe1Belsavex registroDetalhe1, DocumentoCobranca documento)
        {
            var valorPercentualMulta = 0.ToString();
            var codigoMulta = "2";
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var mensagem = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa && destinoMensagenm.Contains(x.DestinoEnum));
            if (mensagem == null)
                return;
            registroDetalhe1.PercentualMulta = mensagem.Percentual;
            // With a fine message, CodigoMulta is "2" when the percentage is above zero and "0"
            // when it is zero or less. Without a message both fields keep their defaults.
            registroDetalhe1.CodigoMulta = mensagem.Percentual > decimal.Zero ? codigoMulta : valorPercentualMulta;
        }

        private string ObterIdentificacaoDaEmpresaNoBanco(DocumentoCobranca documento)
        {
            var agencia = this.ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0];
            // Builds "0" + wallet (3) + agency (5) + account (7) + digit. For wallet "9", agency
            // "1234-5", account "12345" and digit "6", this gives "0" + "009" + "01234" +
            // "0012345" + "6" = "00090123400123456".
            agencia = agencia.PadLeft(5, '0');
            var carteira = this.ContaCorrenteCobranca.Carteira.Codigo.PadLeft(3, '0');
            var contaCorrente = this.ContaCorrenteCobranca.ContaCedente.NumeroDaConta?.NoSimbols().PadLeft(7, '0');
            var contaCorrenteDigito = this.ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta?.NoSimbols();
            // Here the agency and account are replaced independently. An empty AgenciaCedente
            // keeps the default agency while a filled ContaCedente still replaces the account.
            if (documento.CendenteDifBoleto)
            {
                agencia = !string.IsNullOrEmpty(documento.AgenciaCedente) ? documento.AgenciaCedente.Split('-')[0].PadLeft(5, '0') : agencia;

                if (!string.IsNullOrEmpty(documento.ContaCedente?.Trim()))
                {
                    string[] dadosConta = documento.ContaCedente.Split('-');
                    // The digit is cleared first, so a document account with no hyphen is sent
                    // with no check digit rather than the default account's digit.
                    contaCorrenteDigito = string.Empty;
                    // Like the default account, this one is padded to 7 and stripped of
                    // symbols.
                    contaCorrente = dadosConta[0].NoSimbols().PadLeft(7, '0');

                    if (dadosConta.Length > 1)
                    {
                        contaCorrenteDigito = dadosConta[1];
                    }
                }
            }

            string identificacaoDaEmpresNoBanco = "0" + carteira + agencia + contaCorrente + contaCorrenteDigito;
            return identificacaoDaEmpresNoBanco;
        }

        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            var trailler = this.ObterTrailer();
            listaDeRegistros.Add(trailler);
        }

        private BancoBradescoCob400TrailerBelsavex ObterTrailer()
        {
            // Built last, so its sequence number equals the total count of records in the file,
            // including header and trailer.
            var trailler = new BancoBradescoCob400TrailerBelsavex
            {
                SequencialArquivo = this.ObterSequencialRegistroNoArquivo().To<string>()
            };
            return trailler;
        }

        /// <summary>
        /// Fixed literals for bank code, operation and service. The generation date is the local
        /// current day, and the header always takes sequence number 1 when it is built first on a
        /// new instance.
        /// </summary>
        private BancoBradescoCob400HeaderBelsavex ObterRegistroHeaderArquivo() => new BancoBradescoCob400HeaderBelsavex()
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
            SequencialArquivo = this.ObterSequencialRegistroNoArquivo().ToString(),
            NumeroDaRemessa = this.ContaCorrenteCobranca.NumeroRemessa.ToString()
        };

        /// <summary>
        /// Pre-increments and returns the new value, so the first call returns 1.
        /// </summary>
        private int ObterSequencialRegistroNoArquivo() => this.SequencialRegistroArquivo += 1;

        private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
        {
            // CNPJ maps to "2", CPF to "1", and any other type to "0". The caller converts the
            // result to int for the payer inscription type.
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
