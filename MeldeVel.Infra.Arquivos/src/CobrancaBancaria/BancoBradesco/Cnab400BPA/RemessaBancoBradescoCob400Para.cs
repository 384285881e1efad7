/*
 * Builds a Bradesco CNAB 400 billing remittance as an ordered list of FileHelpers records: one
 * header, then, for each billing document, a first detail record and, when its messages call for
 * it, a second detail record, and finally one trailer. CrieEngineDeGeracaoDoArquivo supplies a
 * multi-record engine that accepts the four record types the list can hold. Each record takes its
 * sequence number from one shared counter at the moment it is built, so the numbering follows
 * build order. Agency, wallet and account come from ContaCorrenteCobranca, and a document can
 * override them when it flags a different cedente. Discounts, fine, interest, protest and other
 * texts come from the document's messages, and only messages destined to the remittance, or to
 * both slip and remittance, are used.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400BPA.Registros;
using MeldeVel.Infra.Arquivos.NotasFiscais;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.Linq;
using static MeldeVel.Infra.Arquivos.Bancos.TipoDescontoGenericoEnum;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400BPA
{
    /// <summary>
    /// Remittance generator for the Bradesco 400-position layout; the constructor sets the layout,
    /// and the base class calls the two overrides.
    /// </summary>
    public class RemessaBancoBradescoCob400Para : BaseGerarArquivoRemessaCobranca
    {
        private const int Zero = 0;
        /// <summary>
        /// Running record counter shared by the header, detail and trailer builders;
        /// ObterSequencialRegistroNoArquivo is its only writer.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }

        public RemessaBancoBradescoCob400Para()
        {
            LayoutBancario = new BancoBradescoCob400LayoutPara();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // The engine must know every record type placed in the list by CrieListaDeRegistros,
            // so a new record class has to be added here as well.
            return (new MultiRecordEngine
            (
                typeof(BancoBradescoCob400HeaderPara),
                typeof(BancoBradescoCob400Detalhe1Para),
                typeof(BancoBradescoCob400Detalhe2Para),
                typeof(BancoBradescoCob400TrailerPara)
            ));
        }

        /// <summary>
        /// The calls below must run in this order, because each builder draws the next sequence
        /// number; swapping them would renumber the records.
        /// </summary>
        protected override System.Collections.IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<object>();

            AdicioneHeader(listaDeRegistros);
            AdicioneRegistros(listaDeRegistros);
            AdicioneTrailler(listaDeRegistros);

            return listaDeRegistros;
        }

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            var headerRegistro = ObterRegistroHeaderArquivo();

            listaDeRegistros.Add(headerRegistro);
        }

        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            // For each document, the first detail is always added and numbered before the second
            // detail is built. With two documents, where only the second has a second detail, the
            // numbers are header 1, details 2, 3 and 4, and trailer 5.
            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                var registroDetalhe1 = ObterRegistroDetalhe1(documento);
                listaDeRegistros.Add(registroDetalhe1);

                var registroDetalhe2 = ObterRegistroDetalhe2(documento);

                // Documents with no qualifying messages get only the first detail record.
                if (registroDetalhe2 != null)
                    listaDeRegistros.Add(registroDetalhe2);
            }
        }

        /// <summary>
        /// Returns null when there is nothing for a second detail. The counter is only advanced
        /// after that check, so a skipped record leaves no gap in the numbering.
        /// </summary>
        private BancoBradescoCob400Detalhe2Para ObterRegistroDetalhe2(DocumentoCobranca documento)
        {
            var tiposDeMensagens = new List<TipoMensagemEnum>
            {
                TipoMensagemEnum.Multa,
                TipoMensagemEnum.Juros,
                TipoMensagemEnum.Protesto,
                TipoMensagemEnum.Outras
            };
            var destinoMensagenm= new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };

            // The first matching discount goes to the first detail (see PreencherDesconto1, which
            // uses the same filter), so it is skipped here. With four discount messages, the 2nd
            // and 3rd fill discounts 2 and 3 below, and the 4th is not written anywhere.
            var mensagensDescontos = documento.Mensagens
                .Where(x => x.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagenm.Contains(x.DestinoEnum))
                .Skip(1)
                .ToList();

            // Only fine, interest, protest and other messages, sent to the remittance or to both slip and
            // remittance, count toward deciding whether a second detail exists.
            var mensagens = documento.Mensagens
                .Where(x => tiposDeMensagens.Contains(x.TipoEnum) && destinoMensagenm.Contains(x.DestinoEnum))
                .ToList();

            // Either a second or third discount, or any of the four message types, is enough to
            // emit the record.
            if (!mensagensDescontos.Any() && !mensagens.Any())
            {
                return null;
            }

            var registroDetalhe2 = new BancoBradescoCob400Detalhe2Para
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
            };

            var mensagemDesconto2 = mensagensDescontos.FirstOrDefault();
            if(mensagemDesconto2 != null)
            {
                // Dates are written as six digits, day-month-year; for example, 5 March 2024
                // becomes "050324".
                registroDetalhe2.DataDesconto2 = mensagemDesconto2.Data.ToString("ddMMyy");
                registroDetalhe2.ValorDesconto2 += mensagemDesconto2.Valor;
            }

            var mensagemDesconto3 = mensagensDescontos.Skip(1).FirstOrDefault();
            if (mensagemDesconto3 != null)
            {
                registroDetalhe2.DataDesconto3 = mensagemDesconto3.Data.ToString("ddMMyy");
                registroDetalhe2.ValorDesconto3 = mensagemDesconto3.Valor;
            }

            // Each message slot takes only the first message of its type; fine goes to Mensagem1,
            // interest to Mensagem2, protest to Mensagem3 and others to Mensagem4. Each text is
            // upper-cased and passed through RemoverTagHtml.
            var mensagemMulta = mensagens
                .FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa && destinoMensagenm.Contains(x.DestinoEnum));
            if(mensagemMulta != null)
            {
                registroDetalhe2.Mensagem1 = mensagemMulta.Descricao.ToUpper().RemoverTagHtml();
            }

            var mensagemJuros = mensagens
                .FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(x.DestinoEnum));
            if (mensagemJuros != null)
            {
                registroDetalhe2.Mensagem2 = mensagemJuros.Descricao.ToUpper().RemoverTagHtml();
            }

            var mensagemProtesto = mensagens
                .FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagenm.Contains(x.DestinoEnum));
            if (mensagemProtesto != null)
            {
                registroDetalhe2.Mensagem3 = mensagemProtesto.Descricao.ToUpper().RemoverTagHtml();
            }

            var mensagemOutras = mensagens
                .FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Outras && destinoMensagenm.Contains(x.DestinoEnum));
            if (mensagemOutras != null)
            {
                registroDetalhe2.Mensagem4 = mensagemOutras.Descricao.ToUpper().RemoverTagHtml();
            }

            registroDetalhe2.NossoNumero = documento.NossoNumero.NoSimbols();
            // Only the part before the first hyphen is kept, so "1234-5" gives "1234"; a value
            // without a hyphen is used whole.
            registroDetalhe2.Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0];
            registroDetalhe2.NumeroCarteira = ContaCorrenteCobranca.Carteira.Codigo;
            registroDetalhe2.ContaCorrente = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0];
            registroDetalhe2.ContaCorrenteDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta;

            // Runs last, so a document's own agency and account replace the account-level values
            // just set.
            PreencherQuandoOCedenteDoArquivoForDiferenteDoBoleto(documento, registroDetalhe2);

            return registroDetalhe2;
        }

        /// <summary>
        /// Agency is overridden only when the flag is set and the document agency is non-empty.
        /// Account is overridden only when the document account is also non-blank. The digit
        /// changes only when that account has a hyphen; for example, "98765-4" gives account
        /// "98765" and digit "4", while "98765" keeps the cedente account's digit.
        /// </summary>
        private static void PreencherQuandoOCedenteDoArquivoForDiferenteDoBoleto(DocumentoCobranca documento, BancoBradescoCob400Detalhe2Para registroDetalhe2)
        {
            if (!documento.CendenteDifBoleto || string.IsNullOrEmpty(documento.AgenciaCedente))
                return;

            registroDetalhe2.Agencia = documento.AgenciaCedente.Split('-')[0];

            if (string.IsNullOrEmpty(documento.ContaCedente?.Trim()))
                return;

            var conta = documento.ContaCedente.Split('-');
            registroDetalhe2.ContaCorrente = conta[0];
            // The int length is compared with decimal one, which means more than one part, that
            // is, the account has a hyphen.
            if (conta.Length > decimal.One)
            {
                registroDetalhe2.ContaCorrenteDigito = conta[1];
            }
        }

        private BancoBradescoCob400Detalhe1Para ObterRegistroDetalhe1(DocumentoCobranca documento)
        {
            // The sequence number is drawn inside this initializer, before the Preencher calls
            // below, and it is drawn only once per document.
            var registroDetalhe1 = new BancoBradescoCob400Detalhe1Para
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
                Endereco = ObterEnderecoCompletoSacado(documento).ToUpper(),
                Cep = documento.Sacado.Cep.NoAccents().NoSimbols(),
                DataLimiteDesconto = documento.ValorDesconto > decimal.Zero ? documento.DataVencimento.ToString("ddMMyy") : "",
                ValorDesconto = documento.ValorDesconto,
                Especie = documento.TipoDocumento,
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
                ValorJurosDia = documento.JurosPorDia,
                ValorAbatimento = documento.ValorAbatimento
            };

            // These run after the initializer and overwrite some of its fields (discount date and
            // value, Instrucao1/2, ValorJurosDia), so message data wins over the document's plain
            // fields.
            PreencherDesconto1(registroDetalhe1, documento);
            PreencherMulta(registroDetalhe1, documento);
            PreencherJuros(registroDetalhe1, documento);
            PreencherProtesto(registroDetalhe1, documento);
            PreencherSacadorAvalista(registroDetalhe1, documento);
            PreencherChaveNfeSeNecessaio(registroDetalhe1, documento);

            return registroDetalhe1;
        }

        private void PreencherChaveNfeSeNecessaio(BancoBradescoCob400Detalhe1Para registroDetalhe1, DocumentoCobranca documento)
        {
            // Only the first invoice is considered, and a blank key leaves ChaveNfe untouched.
            var nf = documento.NotasFiscais.FirstOrDefault();

            if (nf != null && !string.IsNullOrEmpty(nf.Chave))
                registroDetalhe1.ChaveNfe = nf.Chave;
        }

        private string ObterNossoNumero(DocumentoCobranca documento)
        {
            // Sends "0" when the bank issues the slip or generates the number and the remittance
            // action code is "01"; otherwise it sends the document's number without symbols.
            return (documento.BancoEmiteBoleto || documento.BancoGeraNossoNumero)
                && ContaCorrenteCobranca.AcaoRemessa == "01"
                ? 0.ToString()
                : documento.NossoNumero.NoSimbols();
        }

        private void PreencherDesconto1(BancoBradescoCob400Detalhe1Para registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };

            var mensagem = documento.Mensagens
                .FirstOrDefault(m => m.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagenm.Contains(m.DestinoEnum));

            if (mensagem == null)
                return;

            // The per-day bonus field is filled only when the account enables it and the message's
            // instruction code equals the integer value of DescontoValorPorDiaCorrido.
            if (ContaCorrenteCobranca.DescontoPorDiaDeAntecipacao
                && mensagem.CodigoInstrucao.To<int>() == DescontoValorPorDiaCorrido.To<int>())
            {
                // "N2" formats with two decimals and group separators, and RemovaSimbolos is then
                // applied to that text.
                registroDetalhe1.DescontoBonificadoDia = mensagem.Valor.ToString("N2").RemovaSimbolos();
            }

            registroDetalhe1.DataLimiteDesconto = mensagem.Data.ToString("ddMMyy");
            registroDetalhe1.ValorDesconto = mensagem.Valor;
        }
        
        private void PreencherProtesto(BancoBradescoCob400Detalhe1Para registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };

            var mensagem = documento.Mensagens
                .FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagenm.Contains(x.DestinoEnum));

            if (mensagem == null)
                return;

            // A protest message always replaces both instruction codes set from the document; the
            // days are padded to two digits, so 5 becomes "05".
            registroDetalhe1.Instrucao1 = "06";
            registroDetalhe1.Instrucao2 = mensagem.DiasAplicar.ToString("00");
        }

        private void PreencherJuros(BancoBradescoCob400Detalhe1Para registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };

            var mensagem = documento.Mensagens
                .FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(x.DestinoEnum));

            if (mensagem == null)
                return;

            // Replaces the document's JurosPorDia set in the initializer with the first qualifying
            // interest message's value.
            registroDetalhe1.ValorJurosDia = mensagem.Valor;
        }

        private void PreencherSacadorAvalista(BancoBradescoCob400Detalhe1Para registroDetalhe1, DocumentoCobranca documento)
        {
            // Nothing is written when there is no guarantor or its name is null.
            if (documento.SacadorAvalista?.Nome == null)
                return;

            var docSacadorAvalista = documento.SacadorAvalista.CnpjCpf?
                .NoSimbols()?
                .Trim();

            // The document is left-padded with zeros to 15 characters, or is all zeros when blank,
            // and the upper-cased name is appended. For example, "12345678901" becomes
            // "000012345678901" followed by the name. PadLeft never shortens a longer value.
            var insc = (string.IsNullOrEmpty(docSacadorAvalista)
                ? 0.ToString().PadLeft(15, '0')
                : documento.SacadorAvalista.CnpjCpf?.NoSimbols()?.Trim().PadLeft(15, '0'));
            insc += documento.SacadorAvalista?.Nome?.ToUpper();

            registroDetalhe1.SacadorAvalistaEComplemento = insc;
        }

        private static string ObterEnderecoCompletoSacado(DocumentoCobranca documento)
        {
            // string.Concat treats null parts as empty, but the separators stay. For example, with
            // only the street "Rua X", the result is " Rua X,  - ," before trimming and "Rua X,  -
            // ," after it.
            var enderecoCompleto = string.Concat(new[]
            {
                documento.Sacado.TipoDeEndereco?.NoAccents(),
                " ",
                documento.Sacado?.Endereco?.NoAccents(),
                ", ",
                documento.Sacado.NumeroDoEndereco?.NoAccents(),
                " - ",
                documento.Sacado.ComplementoDoEndereco?.NoAccents(),
                ",",
                documento.Sacado.BairroDoFavorecido?.NoAccents()
            })
                .Trim();

            enderecoCompleto = enderecoCompleto.TrimStart();

            return enderecoCompleto;
        }

        private void PreencherMulta(BancoBradescoCob400Detalhe1Para registroDetalhe1, DocumentoCobranca documento)
        {
            // Code "2" marks a percentage fine, and "0" is used when the percentage is zero or
            // negative.
            string tipoCodigoMultaSemMulta = 0.ToString();
            string tipoCodigoMultaPercentual = "2";
            var destinoMensagenm = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };
            var mensagem = documento.Mensagens
                .FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa && destinoMensagenm.Contains(x.DestinoEnum));

            if (mensagem == null)
                return;

            // The percentage is copied even when it is zero.
            registroDetalhe1.PercentualMulta = mensagem.Percentual;
            registroDetalhe1.CodigoMulta = mensagem.Percentual > decimal.Zero ? tipoCodigoMultaPercentual : tipoCodigoMultaSemMulta;
        }

        private string ObterIdentificacaoDaEmpresaNoBanco(DocumentoCobranca documento)
        {
            //O campo IDENTIFICAÇÃO DA EMPRESA CEDENTE está sendo chamado "IEC" (Identificação da Empresa Cedente). Para ficar igual ao file do banco.
            var agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0];
            // Agency is padded to 5 digits, wallet to 3 and account to 7; the digit is not padded,
            // and a null account or digit adds nothing to the result.
            agencia = agencia.PadLeft(5, '0');
            var carteira = ContaCorrenteCobranca.Carteira.Codigo.PadLeft(3, '0');
            var contaCorrente = ContaCorrenteCobranca.ContaCedente.NumeroDaConta?.NoSimbols().PadLeft(7, '0');
            var digitoVerificador = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta?.NoSimbols();

            // With the flag set, a non-empty document agency replaces the cedente agency. A
            // non-blank document account replaces the account, and its digit is the part after the
            // hyphen, or empty when there is none.
            if (documento.CendenteDifBoleto)
            {
                agencia = !string.IsNullOrEmpty(documento.AgenciaCedente)
                    ? documento.AgenciaCedente.Split('-')[0].PadLeft(5, '0')
                    : agencia;

                if (!string.IsNullOrEmpty(documento.ContaCedente?.Trim()))
                {
                    var conta = documento.ContaCedente.Split('-');
                    digitoVerificador = string.Empty;
                    contaCorrente = conta[0].PadLeft(7, '0');
                    if (conta.Length > decimal.One)
                    {
                        digitoVerificador = conta[1];
                    }
                }
            }

            // Layout is "0" + wallet(3) + agency(5) + account(7) + digit. For example, agency
            // "1234-5", wallet "9", account "12345" and digit "6" give "00090123400123456". An
            // account taken from the document is padded to 7 too.
            var iecConcatenado = "0" + carteira + agencia + contaCorrente + digitoVerificador;

            return iecConcatenado;
        }

        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            var trailerRegistro = ObterTrailer();

            listaDeRegistros.Add(trailerRegistro);
        }

        /// <summary>
        /// Built last, so its sequence number equals the number of records in the list, provided
        /// the counter started at zero.
        /// </summary>
        private BancoBradescoCob400TrailerPara ObterTrailer()
        {
            var trailerRegistro = new BancoBradescoCob400TrailerPara
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().To<string>()
            };
            return trailerRegistro;
        }

        private BancoBradescoCob400HeaderPara ObterRegistroHeaderArquivo()
        {
            // Built first, so with a fresh counter it gets sequence 1. The bank code and literals
            // are fixed values, and the company name is unaccented and upper-cased.
            return new BancoBradescoCob400HeaderPara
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
        }

        /// <summary>
        /// Increments and returns in one step. Each call consumes a number, so calling it anywhere
        /// else would shift every later record.
        /// </summary>
        private int ObterSequencialRegistroNoArquivo()
        {
            var sequencialRegistroArquivo = SequencialRegistroArquivo + 1;

            SequencialRegistroArquivo = sequencialRegistroArquivo;

            return sequencialRegistroArquivo;
        }

        /// <summary>
        /// CNPJ maps to "2" and CPF to "1", and any other value gives "0"; the caller converts the
        /// result to int.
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
