/*
 * Builds the records of a CNAB 400 collection remittance file and gives them to a FileHelpers
 * multi-record engine that writes them. CrieListaDeRegistros assembles one header. For each
 * collection document it then adds a first detail record and, when extra discounts or messages
 * apply, a second detail record, and it closes with a trailer. Every record takes its sequence
 * number from one counter held by the instance, so numbering follows the exact order in which
 * records are built, and the trailer carries the last number. Document messages meant for the
 * remittance override values the first detail record takes from the document itself.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400BBM.Registros;
using MeldeVel.Infra.Arquivos.NotasFiscais;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400BBM
{
    public class RemessaBancoBradescoCob400Bbm : BaseGerarArquivoRemessaCobranca
    {
        /// <summary>
        /// Supplies the "0" text used for the no-fine code and for an all-zero payer/guarantor
        /// registration number.
        /// </summary>
        private const int Zero = 0;

        /// <summary>
        /// Starts at zero on a new instance; ObterSequencialRegistroNoArquivo pre-increments it, so
        /// the first record built gets 1.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }

        public RemessaBancoBradescoCob400Bbm()
        {
            LayoutBancario = new BancoBradescoCob400LayoutBbm();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // The engine writes each object in the list with the fixed-width layout of that
            // object's own record class, so the list can mix all four types.
            return new MultiRecordEngine(typeof(BancoBradescoCob400HeaderBbm),
                typeof(BancoBradescoCob400Detalhe1Bbm),
                typeof(BancoBradescoCob400Detalhe2Bbm),
                typeof(BancoBradescoCob400TrailerBbm));
        }

        protected override IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<object>();
            // The order of these three calls sets the sequence numbers: header first, then the
            // details, then the trailer with the highest number.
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
            // The first detail record is built before the second so that its sequence number comes
            // first, e.g. header 1, detail1 2, detail2 3, next document's detail1 4.
            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                var registroDetalhe1 = ObterRegistroDetalhe1(documento);
                listaDeRegistros.Add(registroDetalhe1);

                var registroDetalhe2 = ObterRegistroDetalhe2(documento);
                if (registroDetalhe2 != null)
                    listaDeRegistros.Add(registroDetalhe2);
            }
        }

        private BancoBradescoCob400Detalhe2Bbm ObterRegistroDetalhe2(DocumentoCobranca documento)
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

            // The first discount message meant for the remittance goes into the first detail
            // record (PreencherDesconto1), so it is skipped here; with three such discounts, this
            // list holds the second and third.
            var destinosDescontosAux = documento.Mensagens.Where(x =>
                x.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagenm.Contains(x.DestinoEnum)).Skip(1).ToList();

            var mensagens = documento.Mensagens.Where(x => tiposDeMensagens.Contains(x.TipoEnum) && destinoMensagenm.Contains(x.DestinoEnum)).ToList();

            // Detail 2 is emitted only when there is a later discount or a fine, interest,
            // protest or other message. Otherwise the slip has a single record and no sequence number is
            // used up.
            if (!destinosDescontosAux.Any() && 
                !mensagens.Any())
                return null;

            // The sequence number is taken only after the record is known to be emitted, so a
            // skipped second record leaves no gap in the numbering.
            var registroDetalhe2 = new BancoBradescoCob400Detalhe2Bbm
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
            };

            var desconto2 = destinosDescontosAux.FirstOrDefault();
            if (desconto2 != null)
            {
                registroDetalhe2.DataDesconto2 = desconto2.Data.ToString("ddMMyy");
                // Adds onto whatever value the new record starts with rather than assigning it.
                registroDetalhe2.ValorDesconto2 += desconto2.Valor;
            }

            // Only the second and third discounts fit in this record; any fourth or later discount
            // is not written.
            var desconto3 = destinosDescontosAux.Skip(1).FirstOrDefault();
            if (desconto3 != null)
            {
                registroDetalhe2.DataDesconto3 = desconto3.Data.ToString("ddMMyy");
                registroDetalhe2.ValorDesconto3 = desconto3.Valor;
            }

            // Each message slot takes the first message of its type, uppercased and with HTML tags
            // removed: fine goes to Mensagem1, interest to Mensagem2, protest to Mensagem3, other
            // to Mensagem4.
            var multaMensagem = mensagens.FirstOrDefault(x =>
                x.TipoEnum == TipoMensagemEnum.Multa && destinoMensagenm.Contains(x.DestinoEnum));
            if (multaMensagem != null)
            {
                registroDetalhe2.Mensagem1 = multaMensagem.Descricao.ToUpper().RemoverTagHtml();
            }

            var jurosMensagem = mensagens.FirstOrDefault(x =>
                x.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(x.DestinoEnum));
            if (jurosMensagem != null)
            {
                registroDetalhe2.Mensagem2 = jurosMensagem.Descricao.ToUpper().RemoverTagHtml();
            }

            var protestoMensagem = mensagens.FirstOrDefault(x =>
                x.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagenm.Contains(x.DestinoEnum));
            if (protestoMensagem != null)
            {
                registroDetalhe2.Mensagem3 = protestoMensagem.Descricao.ToUpper().RemoverTagHtml();
            }

            // The mensagens list holds fine, interest, protest and other messages; this takes the
            // first other one.
            var outras = mensagens.FirstOrDefault(x =>
                x.TipoEnum == TipoMensagemEnum.Outras && destinoMensagenm.Contains(x.DestinoEnum));
            if (outras != null)
            {
                registroDetalhe2.Mensagem4 = outras.Descricao.ToUpper().RemoverTagHtml();
            }

            registroDetalhe2.NossoNumero = ObterNossoNumero(documento);
            // Keeps only the part before the hyphen, e.g. agency "1234-5" becomes "1234"; the
            // account number is split the same way.
            registroDetalhe2.Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0];
            registroDetalhe2.NumeroCarteira = ContaCorrenteCobranca.Carteira.Codigo;
            registroDetalhe2.ContaCorrente = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0];
            registroDetalhe2.ContaCorrenteDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta;

            // Runs last so a document-specific assignor account replaces the collection account's
            // agency and account set just above.
            PreencherQuandoOCedenteDoArquivoForDiferenteDoBoleto(documento, registroDetalhe2);

            return registroDetalhe2;
        }

        private static void PreencherQuandoOCedenteDoArquivoForDiferenteDoBoleto(DocumentoCobranca documento, BancoBradescoCob400Detalhe2Bbm registroDetalhe2)
        {
            // Needs both the flag and a non-empty agency; otherwise the collection account values
            // stay.
            if (!documento.CendenteDifBoleto ||
                string.IsNullOrEmpty(documento.AgenciaCedente))
                return;
            registroDetalhe2.Agencia = documento.AgenciaCedente.Split('-')[0];

            // At this point the agency is already replaced, even if the account is blank and the
            // method stops here.
            if (string.IsNullOrEmpty(documento.ContaCedente?.Trim()))
                return;

            var splitContaCedenteProprietario = documento.ContaCedente.Split('-');

            registroDetalhe2.ContaCorrente = splitContaCedenteProprietario[0];

            // Without a hyphen, e.g. "98765", the check digit from the collection account stays in
            // the record.
            if (splitContaCedenteProprietario.Length > 1)
            {
                registroDetalhe2.ContaCorrenteDigito = splitContaCedenteProprietario[1];
            }
        }

        private BancoBradescoCob400Detalhe1Bbm ObterRegistroDetalhe1(DocumentoCobranca documento)
        {
            // Initializer values are defaults that the Preencher steps below may override.
            // EmitenteBoleto is "1" when the bank issues the slip and "2" otherwise.
            // DataLimiteDesconto is the due date only when there is a discount value, and empty
            // otherwise.
            var retorno = new BancoBradescoCob400Detalhe1Bbm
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
                ValorJurosDia = documento.JurosPorDia,
                TipoInscricaoPagador = ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao).To<int>(),
                InscricaoPagador = documento.Sacado.CnpjCpf.NoSimbols(),
                NomePagador = documento.Sacado.Nome.NoAccents().NoSimbols(),
                Endereco = ObterEnderecoCompletoSacado(documento).ToUpper(),
                Cep = documento.Sacado.Cep.NoAccents().NoSimbols(),
                DataLimiteDesconto = documento.ValorDesconto > 0 ? documento.DataVencimento.ToString("ddMMyy") : "",
                ValorDesconto = documento.ValorDesconto,
                Especie = documento.TipoDocumento,
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
                ValorAbatimento = documento.ValorAbatimento
            };

            // These calls must follow the initializer: the discount, fine, interest and protest
            // messages replace the discount date and value, interest and instruction codes taken
            // from the document.
            PreencherDesconto1(retorno, documento);
            PreencherMulta(retorno, documento);
            PreencherJuros(retorno, documento);
            PreencherProtesto(retorno, documento);
            PreencherSacadorAvalista(retorno, documento);
            PreencherChaveNfeSeNecessaio(retorno, documento);

            return retorno;
        }

        private void PreencherChaveNfeSeNecessaio(
            BancoBradescoCob400Detalhe1Bbm registroDetalhe1, DocumentoCobranca documento)
        {
            // Only the first invoice is considered; its key is copied only when it is not empty.
            var notaFiscal = documento.NotasFiscais.FirstOrDefault();                
            if (notaFiscal != null &&
                !string.IsNullOrEmpty(notaFiscal.Chave))
                registroDetalhe1.ChaveNfe = notaFiscal.Chave;
        }

        private string ObterNossoNumero(DocumentoCobranca documento)
        {
            // Both detail records call this method, so they always carry the same number. When the
            // bank issues the slip or generates the number on a registration occurrence, "0" is
            // sent instead of the document's number.
            if ((documento.BancoEmiteBoleto || documento.BancoGeraNossoNumero) &&
                ContaCorrenteCobranca.AcaoRemessa == "01") //ocorrencia de registro de boletos
                return 0.ToString();

            return documento.NossoNumero.NoSimbols();
        }

        private void PreencherDesconto1(BancoBradescoCob400Detalhe1Bbm registroDetalhe1, DocumentoCobranca documento)
        {
            //Desconto por Antecipaçao (exceção que está vindo definido em mensagens de desconto)
            var destinoMensagenm = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };

            // Uses the first discount message meant for the remittance; the second and third go
            // into the second detail record.
            var descontoPorAntecipacao =
                documento.Mensagens.FirstOrDefault(m => 
                    m.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagenm.Contains(m.DestinoEnum));

            if (descontoPorAntecipacao == null) return;

            // The per-day discount amount is filled only when the account allows per-day discounts
            // and the message's instruction code matches the per-calendar-day discount type. The
            // value is formatted with N2, which gives two decimals and the current culture's
            // separators before symbols are removed.
            if (ContaCorrenteCobranca.DescontoPorDiaDeAntecipacao &&
                descontoPorAntecipacao.CodigoInstrucao.To<int>() ==
                TipoDescontoGenericoEnum.DescontoValorPorDiaCorrido.To<int>())
            {
                registroDetalhe1.DescontoBonificadoDia = descontoPorAntecipacao.Valor.ToString("N2").RemovaSimbolos();
            }

            // Replaces the due-date default and the document discount value set in
            // ObterRegistroDetalhe1.
            registroDetalhe1.DataLimiteDesconto = descontoPorAntecipacao.Data.ToString("ddMMyy");
            registroDetalhe1.ValorDesconto = descontoPorAntecipacao.Valor;
        }

        private void PreencherProtesto(BancoBradescoCob400Detalhe1Bbm registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };

            var protesto = documento.Mensagens.FirstOrDefault(x =>
                x.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagenm.Contains(x.DestinoEnum));

            if (protesto == null) return;

            // A protest message replaces both instruction codes from the document: "06" followed
            // by the day count with at least two digits, e.g. 5 days gives "05".
            registroDetalhe1.Instrucao1 = "06";
            registroDetalhe1.Instrucao2 = protesto.DiasAplicar.ToString("00");
        }

        private void PreencherJuros(BancoBradescoCob400Detalhe1Bbm registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };

            var juros = documento.Mensagens.FirstOrDefault(x =>
                x.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(x.DestinoEnum));

            if (juros == null) return;

            // The message value replaces the document's daily interest.
            registroDetalhe1.ValorJurosDia = juros.Valor;
        }

        private void PreencherSacadorAvalista(BancoBradescoCob400Detalhe1Bbm registroDetalhe1, DocumentoCobranca documento)
        {
            // Without a guarantor or a guarantor name the field is left untouched.
            if (documento.SacadorAvalista?.Nome == null)
                return;

            var codCpfCnpj = "  ";

            // The registration number is left-padded to 15 digits, e.g. 11 digits gain four
            // leading zeros; if it is empty after removing symbols, 15 zeros are used.
            var cnpjCpf = !string.IsNullOrEmpty(documento.SacadorAvalista.CnpjCpf?.NoSimbols()?.Trim())
                ? documento.SacadorAvalista.CnpjCpf?.NoSimbols()?.Trim().PadLeft(15, '0')
                : Zero.ToString().PadLeft(15, '0');

            // The layout is the 15-digit number, two spaces, then the uppercased name.
            cnpjCpf += codCpfCnpj + documento.SacadorAvalista?.Nome?.ToUpper();

            registroDetalhe1.SacadorAvalistaEComplemento = cnpjCpf;
        }

        private static string ObterEnderecoCompletoSacado(DocumentoCobranca documento)
        {
            // string.Concat treats null parts as empty, so the separators stay when a part is
            // missing, e.g. a missing complement gives "RUA X, 10 - ,CENTRO".
            string retorno = string.Concat(new string[]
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
            });

            return retorno.Trim().TrimStart();
        }

        private void PreencherMulta(BancoBradescoCob400Detalhe1Bbm registroDetalhe1, DocumentoCobranca documento)
        {
            var semMulta = Zero.ToString();
            var multaPercentual = "2";
            var destinoMensagenm = new List<DestinoMensagenEnum>
            {
                DestinoMensagenEnum.BoletoERemessa,
                DestinoMensagenEnum.Remessa
            };

            var multaMensagem = documento.Mensagens.FirstOrDefault(x =>
                x.TipoEnum == TipoMensagemEnum.Multa && destinoMensagenm.Contains(x.DestinoEnum));

            if (multaMensagem == null) return;

            registroDetalhe1.PercentualMulta = multaMensagem.Percentual;
            // Fine code "2" goes with a positive percentage and "0" with zero or less; without a
            // fine message neither field is set.
            registroDetalhe1.CodigoMulta = multaMensagem.Percentual > 0 ? multaPercentual : semMulta;
        }

        private string ObterIdentificacaoDaEmpresaNoBanco(DocumentoCobranca documento)
        {
            // The agency is taken up to the hyphen and the account with symbols removed. PadLeft
            // only adds zeros and never cuts longer values.
            var agencia =
                ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0];

            const int agenciaTamanhoTotal = 5;
            agencia = agencia.PadLeft(agenciaTamanhoTotal, '0');

            const int tamanhoNumeroCarteiraBanco = 3;
            var numeroCarteiraBanco =
                ContaCorrenteCobranca.Carteira.Codigo.PadLeft(tamanhoNumeroCarteiraBanco, '0');

            const int tamanhoNumeroContaCorrente = 7;
            var numeroContaCorrente = 
                ContaCorrenteCobranca.ContaCedente.NumeroDaConta?.NoSimbols().PadLeft(tamanhoNumeroContaCorrente, '0');

            var digitoVerificador =
                ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta?.NoSimbols();

            // A document-specific assignor replaces the agency when given. It replaces the account
            // when the account is not blank, and in that case the check digit comes only from the
            // text after the hyphen, or is empty.
            if (documento.CendenteDifBoleto)
            {
                agencia = !string.IsNullOrEmpty(documento.AgenciaCedente)
                    ? documento.AgenciaCedente.Split('-')[0].PadLeft(agenciaTamanhoTotal, '0')
                    : agencia;

                if (!string.IsNullOrEmpty(documento.ContaCedente?.Trim()))
                {
                    var splitContaCedenteProprietario = documento.ContaCedente.Split('-');
                    digitoVerificador = string.Empty;
                    numeroContaCorrente = splitContaCedenteProprietario[0].PadLeft(tamanhoNumeroContaCorrente, '0');

                    if (splitContaCedenteProprietario.Length > 1)
                    {
                        digitoVerificador = splitContaCedenteProprietario[1];
                    }
                }
            }

            // Example: wallet "9", agency "1234-5", account "12345" and digit "6" give "0" + "009"
            // + "01234" + "0012345" + "6" = "00090123400123456".
            var IdentificacaoDaEmpresaNoBanco =
                $"0{numeroCarteiraBanco}{agencia}{numeroContaCorrente}{digitoVerificador}";

            return IdentificacaoDaEmpresaNoBanco;
        }

        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            var registroTrailler = ObterTrailer();
            listaDeRegistros.Add(registroTrailler);
        }

        private BancoBradescoCob400TrailerBbm ObterTrailer()

        {
            // Built last, so its sequence number equals the number of records in the file.
            var registroTrailler = new BancoBradescoCob400TrailerBbm
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().To<string>(),
            };
            return registroTrailler;
        }

        private BancoBradescoCob400HeaderBbm ObterRegistroHeaderArquivo()
        {
            // Fixed literals and bank code, today's date as generation date, and the first
            // sequence number, because the header is built first.
            return new BancoBradescoCob400HeaderBbm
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

        private int ObterSequencialRegistroNoArquivo()
        {
            return ++SequencialRegistroArquivo;
        }

        private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
        {
            // CNPJ maps to "2", CPF to "1", and any other value to "0"; the caller converts the
            // result to int.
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
