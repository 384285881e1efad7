/*
 * Builds the records of a Bradesco CNAB 400 collection remittance file from the account data in
 * ContaCorrenteCobranca. CrieListaDeRegistros writes a header, then for each bill a detail-1
 * record and, when needed, a detail-2 record, then a trailer. The engine from
 * CrieEngineDeGeracaoDoArquivo writes these records. All record types share one running counter,
 * SequencialRegistroArquivo, that is read and incremented as each record is built. Because of that
 * shared counter, the order in which records are created sets their sequence numbers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400SOF.Registros;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.Arquivos.Bancos;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400SOF
{
    public class RemessaBancoBradescoCob400Ixmevik : BaseGerarArquivoRemessaCobranca
    {
        private const int Zero = 0;
        /// <summary>
        /// Starts at 0. Each ObterSequencialRegistroNoArquivo call raises it by one, so for one
        /// bill with a detail 2 the header gets 1, detail 1 gets 2, detail 2 gets 3 and the trailer
        /// gets 4.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }

        public RemessaBancoBradescoCob400Ixmevik()
		{
            // The layout is fixed at construction, so every instance uses the Bradesco CNAB 400
            // layout.
            LayoutBancario = new BancoBradescoCob400LayoutIxmevik();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Every object in the record list must be one of these four types so the multi-record
            // engine can write it.
            return new MultiRecordEngine(
                typeof(BancoBradescoCob400HeaderIxmevik),
                typeof(BancoBradescoCob400Detalhe1Ixmevik),
                typeof(BancoBradescoCob400Detalhe2Ixmevik),
                typeof(BancoBradescoCob400TrailerIxmevik));
        }

        /// <summary>
        /// The header, details and trailer must be built in this order, because each record takes
        /// its sequence number at creation and the trailer must come last.
        /// </summary>
        protected override IEnumerable CrieListaDeRegistros()
        {
            List<object> listaDeRegistros = new List<object>();

            AdicioneHeader(listaDeRegistros);

            AdicioneRegistros(listaDeRegistros);

            AdicioneTrailler(listaDeRegistros);

            return listaDeRegistros;
        }

        #region Registros

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            var header = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(header);
        }

        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            // Bills are processed in the order of DocumentosCobranca, and each bill's detail 2
            // directly follows its detail 1.
            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                // Detail 1 is written for every bill. Detail 2 is written only when the bill has
                // extra discounts or fine, interest, protest or other messages.
                var registroDetalhe1 = ObterRegistroDetalhe1(documento);
                listaDeRegistros.Add(registroDetalhe1);

                var registroDetalhe2 = ObterRegistroDetalhe2(documento);
                if (registroDetalhe2 is not null)
                    listaDeRegistros.Add(registroDetalhe2);
            }
        }

        private BancoBradescoCob400Detalhe2Ixmevik ObterRegistroDetalhe2(DocumentoCobranca documento)
        {
            var outrosDescontos = new List<TipoMensagemEnum>
            {
                TipoMensagemEnum.Multa,
                TipoMensagemEnum.Juros,
                TipoMensagemEnum.Protesto,
                TipoMensagemEnum.Outras
            };
            var destinoMensagenm = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa
            };

            // Skip(1) is used because the first eligible discount goes into detail 1 through
            // PreencherDesconto1. With three discounts, the second becomes discount 2 here, the
            // third becomes discount 3, and any fourth is dropped.
            var mensagensDeDesconto = documento.Mensagens
                .Where(x => x.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagenm.Contains(x.DestinoEnum))
                .Skip(1).ToList();

            var mensagensDeOutrosDescontos = documento.Mensagens
                .Where(x => outrosDescontos.Contains(x.TipoEnum) && destinoMensagenm.Contains(x.DestinoEnum))
                .ToList();

            // With no extra discount and no fine, interest, protest or other message, the method
            // returns null and the caller writes no detail 2.
            if (!mensagensDeDesconto.Any() && !mensagensDeOutrosDescontos.Any())
                return null;

            // The sequence number is taken only after the null check, so a bill without a detail 2
            // uses no number.
            var registroDetalhe2 = new BancoBradescoCob400Detalhe2Ixmevik
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
            };

            var primeiraMensagemDeDesconto = mensagensDeDesconto.FirstOrDefault();
            if (primeiraMensagemDeDesconto is not null)
            {
                registroDetalhe2.DataDesconto2 = primeiraMensagemDeDesconto.Data.ToString("ddMMyy");
                // The value is added with += onto the record's starting value rather than
                // assigned.
                registroDetalhe2.ValorDesconto2 += primeiraMensagemDeDesconto.Valor;
            }

            var segundaMensagemDeDesconto = mensagensDeDesconto.Skip(1).FirstOrDefault();
            if (segundaMensagemDeDesconto is not null)
            {
                registroDetalhe2.DataDesconto3 = segundaMensagemDeDesconto.Data.ToString("ddMMyy");
                registroDetalhe2.ValorDesconto3 = segundaMensagemDeDesconto.Valor;
            }

            // Messages 1 to 4 get the first fine, interest, protest and "other" message in that
            // order. Each text is uppercased and passed through RemoverTagHtml, and a missing type
            // leaves its slot unset.
            var primeiraMensagemDeMulta =
                mensagensDeOutrosDescontos.FirstOrDefault(x =>
                    x.TipoEnum == TipoMensagemEnum.Multa && destinoMensagenm.Contains(x.DestinoEnum));
            if (primeiraMensagemDeMulta is not null)
            {
                registroDetalhe2.Mensagem1 = primeiraMensagemDeMulta.Descricao.ToUpper().RemoverTagHtml();
            }

            var mensagemJuros = mensagensDeOutrosDescontos.FirstOrDefault(x =>
                x.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(x.DestinoEnum));
            if (mensagemJuros is not null)
            {
                registroDetalhe2.Mensagem2 = mensagemJuros.Descricao.ToUpper().RemoverTagHtml();
            }

            var mensagemProtesto =
                mensagensDeOutrosDescontos.FirstOrDefault(x =>
                    x.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagenm.Contains(x.DestinoEnum));
            if (mensagemProtesto is not null)
            {
                registroDetalhe2.Mensagem3 = mensagemProtesto.Descricao.ToUpper().RemoverTagHtml();
            }

            var mensagemOutrasInstrucoes =
                mensagensDeOutrosDescontos.FirstOrDefault(x =>
                    x.TipoEnum == TipoMensagemEnum.Outras && destinoMensagenm.Contains(x.DestinoEnum));
            if (mensagemOutrasInstrucoes is not null)
            {
                registroDetalhe2.Mensagem4 = mensagemOutrasInstrucoes.Descricao.ToUpper().RemoverTagHtml();
            }

            registroDetalhe2.NossoNumero = documento.NossoNumero.NoSimbols();
            // Agency and account keep only the part before the first '-', so "1234-5" becomes
            // "1234". The account digit comes from its own field.
            registroDetalhe2.Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0];
            registroDetalhe2.NumeroCarteira = ContaCorrenteCobranca.Carteira.Codigo;
            registroDetalhe2.ContaCorrente = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0];
            registroDetalhe2.ContaCorrenteDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta;

            // This runs last so it can override the agency and account above.
            PreencherQuandoOCedenteDoArquivoForDiferenteDoBoleto(documento, registroDetalhe2);

            return registroDetalhe2;
        }

        private static void PreencherQuandoOCedenteDoArquivoForDiferenteDoBoleto(DocumentoCobranca documento,
            BancoBradescoCob400Detalhe2Ixmevik registroDetalhe2)
        {
            // Nothing changes unless the bill is flagged CendenteDifBoleto and has an
            // AgenciaCedente. A blank ContaCedente then changes only the agency.
            if (!documento.CendenteDifBoleto || string.IsNullOrEmpty(documento.AgenciaCedente))
                return;

            registroDetalhe2.Agencia = documento.AgenciaCedente.Split('-')[0];

            if (string.IsNullOrEmpty(documento.ContaCedente?.Trim()))
                return;

            var valoresConta = documento.ContaCedente.Split('-');
            registroDetalhe2.ContaCorrente = valoresConta[0];

            // For "12345-6" the account becomes "12345" and the digit "6". For "12345" the digit
            // keeps the value from the main account, unlike ObterIdentificacaoDaEmpresaNoBanco,
            // which clears it.
            if (valoresConta.Length > 1)
            {
                registroDetalhe2.ContaCorrenteDigito = valoresConta[1];
            }
        }

        /// <summary>
        /// The initializer fills defaults from the bill. The Preencher calls that follow may then
        /// overwrite DataLimiteDesconto, ValorDesconto, ValorJurosDia, Instrucao1 and Instrucao2,
        /// so their order after the initializer matters.
        /// </summary>
        private BancoBradescoCob400Detalhe1Ixmevik ObterRegistroDetalhe1(DocumentoCobranca documento)
        {
            var registroDetalhe1 =
                new BancoBradescoCob400Detalhe1Ixmevik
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

        private string ObterNossoNumero(DocumentoCobranca documento)
        {
            // "0" is sent when the bank issues the bill or generates its number and the action is
            // "01". For any other action, such as "02", the bill's number is sent without symbols.
            return (documento.BancoEmiteBoleto || documento.BancoGeraNossoNumero) &&
                ContaCorrenteCobranca.AcaoRemessa == "01" ? 0.ToString() : documento.NossoNumero.NoSimbols();
        }

        private void PreencherDesconto1(BancoBradescoCob400Detalhe1Ixmevik registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa
            };

            // Only the first eligible discount message goes here; the next ones go to detail 2.
            var descontoUm = documento.Mensagens
                .FirstOrDefault(m => m.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagenm.Contains(m.DestinoEnum));

            if (descontoUm == null)
                return;

            // The per-day discount field is filled only when the account enables it and the
            // message's instruction code equals DescontoValorPorDiaCorrido. The value is formatted
            // with two decimals ("N2") and then RemovaSimbolos is applied.
            if (ContaCorrenteCobranca.DescontoPorDiaDeAntecipacao && descontoUm.CodigoInstrucao.To<int>() ==
                         TipoDescontoGenericoEnum.DescontoValorPorDiaCorrido.To<int>())
            {
                registroDetalhe1.DescontoBonificadoDia = descontoUm.Valor.ToString("N2").RemovaSimbolos();
            }

            // The message's date and value replace the defaults set from the bill.
            registroDetalhe1.DataLimiteDesconto = descontoUm.Data.ToString("ddMMyy");
            registroDetalhe1.ValorDesconto = descontoUm.Valor;
        }

        private void PreencherProtesto(BancoBradescoCob400Detalhe1Ixmevik registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa
            };

            var protesto =
                documento.Mensagens.FirstOrDefault(x =>
                    x.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagenm.Contains(x.DestinoEnum));
            if (protesto == null)
                return;
            // A protest message overrides the bill's instruction codes. Instrucao2 holds the days
            // padded to two digits, so 5 gives "05", while 120 stays "120".
            registroDetalhe1.Instrucao1 = "06";
            registroDetalhe1.Instrucao2 = protesto.DiasAplicar.ToString("00");
        }

        private void PreencherJuros(BancoBradescoCob400Detalhe1Ixmevik registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa
            };

            var juros =
                documento.Mensagens.FirstOrDefault(
                    x => x.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(x.DestinoEnum));
            if (juros == null)
                return;

            // An interest message replaces the JurosPorDia default set in the initializer.
            registroDetalhe1.ValorJurosDia = juros.Valor;
        }

        private void PreencherSacadorAvalista(BancoBradescoCob400Detalhe1Ixmevik registroDetalhe1,
            DocumentoCobranca documento)
        {
            // Without a guarantor name the field stays unset, even if a CPF or CNPJ is present.
            if (documento.SacadorAvalista?.Nome is null)
                return;

            // The guarantor's CPF or CNPJ without symbols is left-padded with zeros to 15
            // characters, or is 15 zeros when blank. The uppercased name follows, so "12345678901"
            // and "ANA" give "000012345678901ANA".
            var cnpjCpf = documento.SacadorAvalista.CnpjCpf?.NoSimbols()?.Trim() is var x &&
                          !string.IsNullOrEmpty(x)
                ? documento.SacadorAvalista.CnpjCpf?.NoSimbols()?.Trim().PadLeft(15, '0')
                : 0.ToString().PadLeft(15, '0');

            cnpjCpf += documento.SacadorAvalista?.Nome?.ToUpper();

            registroDetalhe1.SacadorAvalistaEComplemento = cnpjCpf;
        }

        private static string ObterEnderecoCompletoSacado(DocumentoCobranca documento)
        {
            // Missing parts become empty but their separators stay. With only Endereco "RUA X" the
            // string is " RUA X,  - ,", which trims to "RUA X,  - ,".
            var enderecoCompleto =
                $"{documento.Sacado?.TipoDeEndereco?.NoAccents().ToUpper()} " +
                $"{documento.Sacado?.Endereco?.NoAccents().ToUpper()}, " +
                $"{documento.Sacado?.NumeroDoEndereco?.NoAccents().ToUpper()} - " +
                $"{documento.Sacado?.ComplementoDoEndereco?.NoAccents().ToUpper()}," +
                $"{documento.Sacado?.BairroDoFavorecido?.NoAccents().ToUpper()}";

            enderecoCompleto = enderecoCompleto.Trim().TrimStart();
            return enderecoCompleto;
        }

        private void PreencherMulta(BancoBradescoCob400Detalhe1Ixmevik registroDetalhe1, DocumentoCobranca documento)
        {
            var codigoMultaZero = 0.ToString();
            var codigoMultaDois = "2";
            var destinoMensagenm = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa
            };

            var multa =
                documento.Mensagens.FirstOrDefault(x =>
                    x.TipoEnum == TipoMensagemEnum.Multa && destinoMensagenm.Contains(x.DestinoEnum));
            if (multa == null)
                return;

            // The percentage is copied even when zero. CodigoMulta is "2" only when it is above
            // zero, otherwise "0".
            registroDetalhe1.PercentualMulta = multa.Percentual;
            registroDetalhe1.CodigoMulta =
                multa.Percentual > decimal.Zero ? codigoMultaDois : codigoMultaZero;
        }

        #endregion

        /// <summary>
        /// Returns '0' + carteira padded to 3 + agency without digit padded to 5 + account padded
        /// to 7 + digit. Carteira "9", agency "1234-5", account "67890" and digit "1" give
        /// "00090123400678901". A null account or digit adds nothing to the string.
        /// </summary>
        private string ObterIdentificacaoDaEmpresaNoBanco(DocumentoCobranca documento)
        {
            var agenciaSemDigito = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0];
            agenciaSemDigito = agenciaSemDigito.PadLeft(5, '0');

            string codigoCarteira = ContaCorrenteCobranca.Carteira.Codigo.PadLeft(3, '0');
            string conta =
                ContaCorrenteCobranca.ContaCedente.NumeroDaConta?.NoSimbols().PadLeft(7, '0');
            string digito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta?.NoSimbols();

            if (documento.CendenteDifBoleto)
            {
                // If AgenciaCedente is empty, the main account's agency is kept.
                agenciaSemDigito = !string.IsNullOrEmpty(documento.AgenciaCedente)
                    ? documento.AgenciaCedente.Split('-')[0].PadLeft(5, '0')
                    : agenciaSemDigito;

                if (!string.IsNullOrEmpty(documento.ContaCedente?.Trim()))
                {
                    var valoresConta = documento.ContaCedente.Split('-');
                    // The digit is cleared first, so a ContaCedente without '-' yields no digit at
                    // all.
                    digito = string.Empty;
                    conta = valoresConta[0].PadLeft(7, '0');

                    if (valoresConta.Length > 1)
                    {
                        digito = valoresConta[1];
                    }
                }
            }


            return '0' + codigoCarteira + agenciaSemDigito + conta + digito;
        }


        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            var trailer = ObterTrailer();
            listaDeRegistros.Add(trailer);
        }

        private BancoBradescoCob400TrailerIxmevik ObterTrailer()
        {
            var trailler = new BancoBradescoCob400TrailerIxmevik
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().To<string>()
            };
            return trailler;
        }

        private BancoBradescoCob400HeaderIxmevik ObterRegistroHeaderArquivo()
        {
            var header = new BancoBradescoCob400HeaderIxmevik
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
            return header;
        }

        private int ObterSequencialRegistroNoArquivo()
        {
            // Pre-increment, so the first call returns 1.
            return ++SequencialRegistroArquivo;
        }

        private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
        {
            // Cnpj maps to "2" and Cpf to "1", and any other value falls through to "0". The
            // caller converts the result to int.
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
