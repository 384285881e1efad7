/*
 * Builds the ordered record list that a FileHelpers MultiRecordEngine writes as a bank collection
 * remittance file. The list holds a header, then for each collection document a type 1 detail (or
 * its NF-e key variant), an optional type 2 detail for extra discounts and messages, and a type 6
 * detail, and finally a trailer. Values come from the inherited ContaCorrenteCobranca account and
 * from each DocumentoCobranca. One counter numbers the records in the order they are built, which
 * matches the order they are added to the list. When a document has its own assignor agency and
 * account, those replace the account's values in the company identification and in the type 2
 * record.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400OSS.Registros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Arquivos.NotasFiscais;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400OSS
{
    public class RemessaBancoBradescoCob400Oss : BaseGerarArquivoRemessaCobranca
    {
        private const int Zero = 0;

        /// <summary>
        /// Running record number shared by every builder; it starts at zero for each new instance,
        /// and ObterSequencialRegistroNoArquivo increments it before returning it.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }

        public RemessaBancoBradescoCob400Oss()
        {
            LayoutBancario = new BancoBradescoCob400OssLayout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Record classes the engine is built for; the header, detail and trailer objects
            // produced below are drawn from these types.
            return new MultiRecordEngine(typeof(BancoBradescoCob400OssHeader), typeof(BancoBradescoCob400OssDetalhe1),
                typeof(BancoBradescoCob400OssDetalhe2), typeof(BancoBradescoCob400OssDetalhe6), typeof(BancoBradescoCob400OssDetalhe7), typeof(BancoBradescoCob400OssDetalhe1444), typeof(BancoBradescoCob400OssTrailer));
        }

        protected override IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<object>();
            // Order matters: the header takes sequence 1, details follow, and the trailer's number
            // ends up equal to the total record count.
            AdicioneHeader(listaDeRegistros);
            AdicioneRegistros(listaDeRegistros);
            AdicioneTrailler(listaDeRegistros);

            return listaDeRegistros;
        }

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            var registroHeaderArquivoRemessa = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(registroHeaderArquivoRemessa);
        }

        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                // Per document, type 1 is built before type 2 and type 6, so their sequence
                // numbers rise in list order; two documents with no type 2 give 2,3 then 4,5 after
                // the header.
                var registroDetalhe1 = ObterRegistroDetalhe1(documento);
                listaDeRegistros.Add(registroDetalhe1);

                var registroDetalhe2 = ObterRegistroDetalhe2(documento);

                if (registroDetalhe2 != null) listaDeRegistros.Add(registroDetalhe2);

                var registroDetalhe6 = ObterRegistroDetalhe6(documento);
                listaDeRegistros.Add(registroDetalhe6);
            }
        }

        private BancoBradescoCob400OssDetalhe6 ObterRegistroDetalhe6(DocumentoCobranca documento)
        {
            var registroDetalhe6 = new BancoBradescoCob400OssDetalhe6();
            // Only the part before '-' is kept, so an agency "1234-5" is sent as "1234".
            registroDetalhe6.Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0];
            registroDetalhe6.ContaCorrente = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0];
            registroDetalhe6.NossoNumero = ObterNossoNumero(documento);
            registroDetalhe6.Carteira = documento.Carteira;
            registroDetalhe6.SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString();

            return registroDetalhe6;
        }

        private BancoBradescoCob400OssDetalhe2 ObterRegistroDetalhe2(DocumentoCobranca documento)
        {
            // A type 2 record is returned only when there is a second or later remittance discount
            // or an "Outras" message; multa, juros and protesto messages alone yield null.
            var tiposDeMensagens = new List<TipoMensagemEnum> { TipoMensagemEnum.Multa, TipoMensagemEnum.Juros, TipoMensagemEnum.Protesto };
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };

            // The first remittance discount is skipped here because PreencherDesconto1 puts it on
            // the type 1 record; the next two become discounts 2 and 3. Unlike the other lists,
            // this one does not check GerarMensagem.
            var mensagensDesconto = documento.Mensagens.Where(x => x.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagenm.Contains(x.DestinoEnum)).Skip(1).ToList();
            var mensagensOrdenadas = documento.Mensagens.Where(x => tiposDeMensagens.Contains(x.TipoEnum) && destinoMensagenm.Contains(x.DestinoEnum) && x.GerarMensagem).OrderBy(x => x.Ordem).ToList();
            var mensagensOutra = documento.Mensagens.Where(x => x.TipoEnum == TipoMensagemEnum.Outras && destinoMensagenm.Contains(x.DestinoEnum) && x.GerarMensagem).OrderBy(x => x.Ordem).ToList();

            if (!mensagensDesconto.Any() && !mensagensOutra.Any())
                return null;

            // The sequence number is taken only after the null check, so a skipped type 2 leaves
            // no gap in the numbering.
            var registroDetalhe2 = new BancoBradescoCob400OssDetalhe2
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
            };

            var mensagenDesconto1 = mensagensDesconto.FirstOrDefault();
            if (mensagenDesconto1 != null)
            {
                registroDetalhe2.DataLimiteDesconto2 = mensagenDesconto1.Data.ToString("ddMMyy");
                registroDetalhe2.ValorDesconto2 += mensagenDesconto1.Valor;
            }

            var mensagenDesconto2 = mensagensDesconto.Skip(1).FirstOrDefault();
            if (mensagenDesconto2 != null)
            {
                registroDetalhe2.DataLimiteDesconto3 = mensagenDesconto2.Data.ToString("ddMMyy");
                registroDetalhe2.ValorDesconto3 = mensagenDesconto2.Valor;
            }

            if (documento.BancoEmiteBoleto)
            {
                // When the bank emits the slip, "Outras" messages containing the upper-case
                // invoice/installment text are dropped, and the first line of the demonstrative is
                // put at the front.
                mensagensOutra = mensagensOutra.Where(x => !x.Descricao.Contains("Numero(s) da(s) Nota(s) e Parcela".ToUpper())).ToList();

                if (!string.IsNullOrEmpty(documento.Demonstrativo))
                {
                    // Newlines become '#' before HTML is stripped, so only the text up to the
                    // first line break survives, for example "Linha A\nLinha B" gives "LINHA A".
                    var demonstrativoSemHtml = documento.Demonstrativo.Replace("\n", "#").RemoverTagHtml().ToUpper().Split('#')[0];
                    mensagensOutra.Insert(0, new Mensagem { Descricao = demonstrativoSemHtml });
                }
            }

            var mensagensParaGerar = new List<IMensagem>();
            mensagensParaGerar.AddRange(mensagensOrdenadas);
            mensagensParaGerar.AddRange(mensagensOutra);

            // Fills at most four message fields, Mensagem1 to Mensagem4, taking the ordered
            // multa/juros/protesto messages first and then the others; any further messages are
            // not written.
            for (int i = 0; i < mensagensParaGerar.Count; i++)
            {
                if (i > 3) break;

                var nomePropriedade = $"Mensagem{i + 1}";
                // Looked up by name through reflection, so the field must be public on the record
                // class; if no field matches, the null-conditional call skips it.
                FieldInfo campo = registroDetalhe2.GetType().GetField(nomePropriedade);
                campo?.SetValue(registroDetalhe2, mensagensParaGerar[i].Descricao.ToUpper().RemoverTagHtml());
            }

            registroDetalhe2.NossoNumero = ObterNossoNumero(documento);
            registroDetalhe2.Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0];
            registroDetalhe2.Carteira = ContaCorrenteCobranca.Carteira.Codigo;
            registroDetalhe2.ContaCorrente = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0];
            registroDetalhe2.ContaCorrenteDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta;

            // Runs last so the document's assignor values overwrite the account's agency, account
            // and digit set just above.
            PreencherQuandoOCedenteDoArquivoForDiferenteDoBoleto(documento, registroDetalhe2);

            return registroDetalhe2;
        }

        private static void PreencherQuandoOCedenteDoArquivoForDiferenteDoBoleto(DocumentoCobranca documento, BancoBradescoCob400OssDetalhe2 registroDetalhe2)
        {
            // Nothing is replaced unless the flag is set and an agency is given; without an
            // agency, a document account is also ignored here.
            if (!documento.CendenteDifBoleto || string.IsNullOrEmpty(documento.AgenciaCedente))
                return;

            registroDetalhe2.Agencia = documento.AgenciaCedente.Split('-')[0];

            if (string.IsNullOrEmpty(documento.ContaCedente?.Trim()))
                return;

            var contaCedente = documento.ContaCedente.Split('-');
            registroDetalhe2.ContaCorrente = contaCedente[0];

            // With no '-' in the document account, the digit keeps the value taken from the
            // account's DigitoVerificadorDaConta.
            if (contaCedente.Length > 1)
            {
                registroDetalhe2.ContaCorrenteDigito = contaCedente[1];
            }
        }

        private BancoBradescoCob400OssDetalhe1 ObterRegistroDetalhe1(DocumentoCobranca documento)
        {
            var empresaNoBanco = ObterIdentificacaoDaEmpresaNoBanco(documento);

            BancoBradescoCob400OssDetalhe1 registroDetalhe1;

            // Documents that need an invoice record in the remittance use the subclass carrying
            // the NF-e key; all other fields are filled the same way for both.
            if (!documento.GerarRegistroNotaFiscalNaRemessa)
                registroDetalhe1 = new BancoBradescoCob400OssDetalhe1();
            else
            {
                registroDetalhe1 = new BancoBradescoCob400OssDetalhe1444
                {
                    ChaveNfe = ObterChaveNfeSeNecessario(documento)
                };
            }

            registroDetalhe1.IdentificacaoDaEmpresaNoBanco = empresaNoBanco;
            registroDetalhe1.Aceite = documento.Aceito;
            // "1" when the bank emits the slip, otherwise "2".
            registroDetalhe1.EmissaoBoleto = documento.BancoEmiteBoleto ? "1" : "2";
            registroDetalhe1.CodigoOcorrencia = ContaCorrenteCobranca.AcaoRemessa;
            registroDetalhe1.Instrucao1 = documento.CodigoInstrucao1;
            registroDetalhe1.Instrucao2 = documento.CodigoInstrucao2;
            registroDetalhe1.SeuNumero = documento.NumeroControle;
            registroDetalhe1.NossoNumero = ObterNossoNumero(documento);
            registroDetalhe1.DataEmissao = documento.DataDocumento;
            registroDetalhe1.DataVencimento = documento.DataVencimento;
            registroDetalhe1.NumeroDoDocumento = documento.NumeroDocumento.RemoveCharacter("_", " ");
            registroDetalhe1.ValorDoTitulo = documento.ValorDocumento;
            registroDetalhe1.TipoInscricaoPagador = ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao).To<int>();
            registroDetalhe1.InscricaoPagador = documento.Sacado.CnpjCpf.NoSimbols();
            registroDetalhe1.NomePagador = documento.Sacado.Nome.NoAccents().NoSimbols();
            registroDetalhe1.Endereco = ObterEnderecoCompletoSacado(documento);
            registroDetalhe1.Cep = documento.Sacado.Cep.NoAccents().NoSimbols();
            // These defaults are overwritten by PreencherDesconto1 when the document has a
            // remittance discount message.
            registroDetalhe1.DataLimiteDesconto = documento.ValorDesconto > 0 ? documento.DataVencimento.ToString("ddMMyy") : "";
            registroDetalhe1.ValorDesconto = documento.ValorDesconto;
            registroDetalhe1.Especie = documento.TipoDocumento;
            registroDetalhe1.ValorJurosDia = documento.JurosPorDia;
            registroDetalhe1.ValorAbatimento = documento.ValorAbatimento;
            // The sequence is taken here, before the type 2 and type 6 builders run for the same
            // document.
            registroDetalhe1.SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString();

            // These run after the plain assignments, so a multa, juros or protesto message
            // overrides ValorJurosDia and the instruction codes set above.
            PreencherDesconto1(registroDetalhe1, documento);
            PreencherMulta(registroDetalhe1, documento);
            PreencherJuros(registroDetalhe1, documento);
            PreencherProtesto(registroDetalhe1, documento);
            PreencherSacadorAvalista(registroDetalhe1, documento);

            return registroDetalhe1;
        }

        private string ObterChaveNfeSeNecessario(DocumentoCobranca documento)
        {
            // Uses the key of the first invoice only; with no invoices, or a null list, the key is
            // an empty string.
            var chave = documento.NotasFiscais?.FirstOrDefault()?.Chave;
            return chave ?? "";
        }

        private string ObterNossoNumero(DocumentoCobranca documento)
        {
            // For a new entry (action "01") where the bank emits the slip or generates the number,
            // "0" is sent; otherwise the document's own number without symbols.
            var nossoNumeroInformado = (documento.BancoEmiteBoleto || documento.BancoGeraNossoNumero) && ContaCorrenteCobranca.AcaoRemessa == "01";

            return nossoNumeroInformado
                ? 0.ToString()
                : documento.NossoNumero.NoSimbols();
        }

        private void PreencherDesconto1(BancoBradescoCob400OssDetalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var mensagemDesconto1 = documento.Mensagens.FirstOrDefault(m => m.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagenm.Contains(m.DestinoEnum));
            if (mensagemDesconto1 == null)
                return;

            // Per-day discount is filled only when the account allows it and the message's
            // instruction code matches the per-calendar-day discount type; the value is formatted
            // with two decimals before symbols are removed.
            if (ContaCorrenteCobranca.DescontoPorDiaDeAntecipacao && mensagemDesconto1.CodigoInstrucao.To<int>() == TipoDescontoGenericoEnum.DescontoValorPorDiaCorrido.To<int>())
            {
                registroDetalhe1.DescontoPorDia = mensagemDesconto1.Valor.ToString("N2").RemovaSimbolos();
            }

            registroDetalhe1.DataLimiteDesconto = mensagemDesconto1.Data.ToString("ddMMyy");
            registroDetalhe1.ValorDesconto = mensagemDesconto1.Valor;
        }

        private void PreencherProtesto(BancoBradescoCob400OssDetalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var mensagemProtesto = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagenm.Contains(x.DestinoEnum));
            // Without a protesto message, instruction codes change only for documents marked
            // Negativar; all other documents keep CodigoInstrucao1 and CodigoInstrucao2.
            if (mensagemProtesto == null)
            {
                if (documento.ProtestoNegativacao != TipoProtestoNegativacaoEnum.Negativar)
                    return;

                registroDetalhe1.Instrucao1 = "07";
                // Days are written with two digits, so 5 becomes "05"; the protesto branch below
                // formats DiasAplicar the same way.
                registroDetalhe1.Instrucao2 = documento.DiasProtesto.ToString("00");
                return;
            }

            registroDetalhe1.Instrucao1 = "06";
            registroDetalhe1.Instrucao2 = mensagemProtesto.DiasAplicar.ToString("00");
        }

        private void PreencherJuros(BancoBradescoCob400OssDetalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var mensagemJurus = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(x.DestinoEnum));
            if (mensagemJurus == null)
                return;

            // Replaces the JurosPorDia value assigned earlier in ObterRegistroDetalhe1.
            registroDetalhe1.ValorJurosDia = mensagemJurus.Valor;
        }

        private void PreencherSacadorAvalista(BancoBradescoCob400OssDetalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            // Without a guarantor name the field stays unset, even if a CNPJ/CPF is present.
            if (documento.SacadorAvalista?.Nome == null)
                return;

            // The document number is left-padded with zeros to 15 positions, for example 11 digits
            // "12345678901" become "000012345678901"; a null number gives fifteen zeros.
            var cnpjCpf = (documento.SacadorAvalista.CnpjCpf?.NoSimbols()?.Trim())?.PadLeft(15, '0') ?? 0.ToString().PadLeft(15, '0');

            registroDetalhe1.SacadorAvalistaEComplemento = cnpjCpf + documento.SacadorAvalista?.Nome?.ToUpper();
        }

        private static string ObterEnderecoCompletoSacado(DocumentoCobranca documento)
        {
            // Null parts become empty in string.Concat, but their separators remain: with only the
            // street "RUA A" the result is "RUA A,  - ,".
            var endereco = new[]
            {
                documento.Sacado?.TipoDeEndereco?.NoAccents().ToUpper(), " ",
                documento.Sacado?.Endereco?.NoAccents().ToUpper(), ", ",
                documento.Sacado?.NumeroDoEndereco?.NoAccents().ToUpper(), " - ",
                documento.Sacado?.ComplementoDoEndereco?.NoAccents().ToUpper(), ",",
                documento.Sacado?.BairroDoFavorecido?.NoAccents().ToUpper()
            };

            var enderecoTratado = string.Concat(endereco).Trim();
            enderecoTratado = enderecoTratado.TrimStart();

            return enderecoTratado;
        }

        private void PreencherMulta(BancoBradescoCob400OssDetalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            const string CodigoSemMulta = "0";
            const string CodigoComMulta = "2";

            var destinoMensagenm = new List<DestinoMensagenEnum> { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            var mensagemMulta = documento.Mensagens.FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa && destinoMensagenm.Contains(x.DestinoEnum));
            if (mensagemMulta == null)
                return;

            registroDetalhe1.PercentualMulta = mensagemMulta.Percentual.ToString("N2").RemovaSimbolos();
            // The code is "2" only for a percentage above zero; a message with 0 percent still
            // writes the percentage with code "0".
            registroDetalhe1.CodigoMulta = mensagemMulta.Percentual > 0 ? CodigoComMulta : CodigoSemMulta;
        }

        private string ObterIdentificacaoDaEmpresaNoBanco(DocumentoCobranca documento)
        {
            // The agency is cut at '-' and padded to five digits, the account is padded to seven
            // after symbols are removed, and the carteira code is padded to three.
            var agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0];

            agencia = agencia.PadLeft(5, '0');

            var carteira = ContaCorrenteCobranca.Carteira.Codigo.PadLeft(3, '0');

            var conta = ContaCorrenteCobranca.ContaCedente.NumeroDaConta?.NoSimbols().PadLeft(7, '0');

            var digitoVerificador = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta?.NoSimbols();

            if (documento.CendenteDifBoleto)
            {
                // The document's agency and account are applied independently here, so a document
                // account is used even when no document agency is given.
                agencia = !string.IsNullOrEmpty(documento.AgenciaCedente) ? documento.AgenciaCedente.Split('-')[0].PadLeft(5, '0') : agencia;
                if (!string.IsNullOrEmpty(documento.ContaCedente?.Trim()))
                {
                    var contaCedente = documento.ContaCedente.Split('-');
                    // A document account clears the account's digit, so an account without '-' is
                    // identified with no digit at all.
                    digitoVerificador = string.Empty;
                    conta = contaCedente[0].PadLeft(7, '0');
                    if (contaCedente.Length > 1)
                    {
                        digitoVerificador = contaCedente[1];
                    }
                }
            }

            // Example: carteira "9" becomes "009", agency "1234-5" becomes "01234", account
            // "12345" becomes "0012345", digit "6" gives "0009012340012345 6" with no space, that
            // is "00090123400123456". An account taken from the document is padded too.
            var identificacaoDaEmpresaNoBanco = "0" + carteira + agencia + conta + digitoVerificador;

            return identificacaoDaEmpresaNoBanco;
        }

        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            var registroTrailler = ObterTrailer();
            listaDeRegistros.Add(registroTrailler);
        }

        private BancoBradescoCob400OssTrailer ObterTrailer()
        {
            // Called after all details, so its sequence number equals the number of records before
            // it plus one.
            var registroTrailler = new BancoBradescoCob400OssTrailer
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().To<string>()
            };

            return registroTrailler;
        }

        /// <summary>
        /// Built first, so its SequencialArquivo is always 1 for a fresh instance; the generation
        /// date is the machine's current date.
        /// </summary>
        private BancoBradescoCob400OssHeader ObterRegistroHeaderArquivo() => new BancoBradescoCob400OssHeader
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
        /// Pre-increment: the first call returns 1, and each call uses up a number, so it must be
        /// called once per record.
        /// </summary>
        private int ObterSequencialRegistroNoArquivo() => ++SequencialRegistroArquivo;

        /// <summary>
        /// Returns a code string that ObterRegistroDetalhe1 converts to int: CNPJ 2, CPF 1,
        /// anything else 0.
        /// </summary>
        private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
        {
            switch (cendenteTipoDeInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cnpj: return "2";
                case EnumTipoDeInscricaoGenerico.Cpf: return "1";
                default: return "0";
            }
        }
    }
}
