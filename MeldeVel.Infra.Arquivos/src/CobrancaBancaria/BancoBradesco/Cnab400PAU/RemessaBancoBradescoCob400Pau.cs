/*
 * Builds a CNAB 400 remittance file with the bank code 611 header as a flat list of FileHelpers
 * record objects, which the base class's engine turns into lines. The list is a header, then for
 * each billing document a detail-1 record and, only when it has eligible messages, a detail-2
 * record, then a trailer. Every record takes its sequence number from the shared counter
 * `SequencialRegistroArquivo` when the record is built. Records are built in the same order they
 * are added to the list, so the numbers run 1, 2, 3… down the file. The trailer therefore carries
 * the total record count.
 */
using FileHelpers;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400PAU.Registros;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400PAU
{
    public class RemessaBancoBradescoCob400Pau : BaseGerarArquivoRemessaCobranca
    {
        private const int Zero = 0;

        /// <summary>
        /// Per-instance record counter. It starts at 0, so the first record built, the header, gets
        /// 1.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }

        public RemessaBancoBradescoCob400Pau()
        {
            // Sets the layout description used by the base class. The concrete record classes are
            // chosen in `CrieEngineDeGeracaoDoArquivo`.
            LayoutBancario = new BancoBradescoCob400LayoutPau();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // The engine recognises only these four record types, so every object placed in the
            // list must be an instance of one of them.
            var engine = new MultiRecordEngine(
                typeof(BancoBradescoCob400HeaderPau),
                typeof(BancoBradescoCob400Detalhe1Pau),
                typeof(BancoBradescoCob400Detalhe2Pau),
                typeof(BancoBradescoCob400TrailerPau)
            );
            return engine;
        }

        protected override IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<object>();

            // The order matters: the header must be created first to get sequence 1, and the
            // trailer last so its number equals the number of records written.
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
            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                var registroDetalhe1 = ObterRegistroDetalhe1(documento);
                listaDeRegistros.Add(registroDetalhe1);

                // Detail 2 is built after detail 1, so its sequence number directly follows the
                // one its document's detail 1 took.
                var registroDetalhe2 = ObterRegistroDetalhe2(documento);
                if (registroDetalhe2 != null)
                    listaDeRegistros.Add(registroDetalhe2);
            }
        }

        private BancoBradescoCob400Detalhe2Pau ObterRegistroDetalhe2(DocumentoCobranca documento)
        {
            // Only fine, interest and protest messages flagged with `GerarMensagem`, and aimed at
            // the remittance, go in the first group.
            var tiposDeMensagens = new List<TipoMensagemEnum>
                {TipoMensagemEnum.Multa, TipoMensagemEnum.Juros, TipoMensagemEnum.Protesto};

            var destinoMensagenm = new List<DestinoMensagenEnum>
                {DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa};

            var mensagens = documento.Mensagens
                .Where(x => tiposDeMensagens.Contains(x.TipoEnum) &&
                            destinoMensagenm.Contains(x.DestinoEnum) && x.GerarMensagem)
                .OrderBy(x => x.Ordem)
                .ToList();

            // Messages of type `Outras` need only a remittance destination; `GerarMensagem` is not
            // checked for them.
            var outrasMensagens = documento.Mensagens
                .Where(x => x.TipoEnum == TipoMensagemEnum.Outras &&
                            destinoMensagenm.Contains(x.DestinoEnum))
                .OrderBy(x => x.Ordem)
                .ToList();

            // Returning before the record is created means no sequence number is consumed, so
            // documents without messages leave no gap in the numbering.
            if (!mensagens.Any() && !outrasMensagens.Any())
                return null;

            var registroDetalhe2 = new BancoBradescoCob400Detalhe2Pau
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
            };

            // When the bank prints the boleto, the notes-and-instalments message is dropped and
            // the first line of the document's statement is put in front of the other messages.
            if (documento.BancoEmiteBoleto)
            {
                PreencherOutrasMensagensComDemonstrativo(documento, ref outrasMensagens);
            }

            var mensagensLista = new List<IMensagem>();

            mensagensLista.AddRange(mensagens);
            mensagensLista.AddRange(outrasMensagens);

            // The fixed-type messages come first, then the others, each group sorted by `Ordem`.
            // Only indexes 0 to 5 are written, into `Mensagem1` to `Mensagem6`. For example, with
            // eight messages the last two are ignored.
            for (var i = 0; i < mensagensLista.Count; i++)
            {
                if (i > 5)
                {
                    break;
                }

                var field = $"Mensagem{i + 1}";
                // `GetField` finds only public fields with exactly this name. If the name is a
                // property or absent, it returns null and the message is silently skipped.
                var fieldInfo = registroDetalhe2.GetType().GetField(field);
                fieldInfo?.SetValue(registroDetalhe2,
                    mensagensLista[i].Descricao.Replace("\r\n", "").ToUpper().RemoverTagHtml());
            }

            registroDetalhe2.Agencia = ObterAgencia(documento);
            registroDetalhe2.ContaCorrente = ObterContaCorrente(documento);

            return registroDetalhe2;
        }

        /// <summary>
        /// Passed by `ref` because the method replaces the caller's list with a filtered copy, not
        /// just adding to it.
        /// </summary>
        private static void PreencherOutrasMensagensComDemonstrativo(DocumentoCobranca documento,
            ref List<IMensagem> outrasMensagens)
        {
            // `Contains` is case-sensitive and the literal is uppercased, so only descriptions
            // already holding the uppercase text are removed.
            outrasMensagens =
                outrasMensagens.Where(x => !x.Descricao.Contains("Numero(s) da(s) Nota(s) e Parcela".ToUpper()))
                .ToList();

            if (string.IsNullOrEmpty(documento.Demonstrativo))
                return;

            // Line breaks become `#` before tags are stripped, so line boundaries survive as split
            // points. Any `#` already in the text also splits it.
            var descricoes = documento.Demonstrativo
                .Replace("\r\n", "#")
                .RemoverTagHtml()
                .ToUpper()
                .Split('#');

            var descricao = string.Empty;
            if (descricoes.Length > 0)
            {
                descricao = descricoes[0];
            }

            // Covers a statement that begins with a line break. For example, "\r\nTEXTO" splits
            // into ["", "TEXTO"] and "TEXTO" is used.
            if (string.IsNullOrEmpty(descricao) && descricoes.Length > 1)
            {
                descricao = descricoes[1];
            }

            if (string.IsNullOrEmpty(descricao))
                return;

            // Inserted at index 0 of the other messages, so it follows the fine/interest/protest
            // messages but precedes all other messages.
            outrasMensagens.Insert(0, new Mensagem { Descricao = descricao });
        }

        private BancoBradescoCob400Detalhe1Pau ObterRegistroDetalhe1(DocumentoCobranca documento)
        {
            // Several values set here are provisional: the discount, interest and instruction
            // fields may be overwritten by the helpers called below. When `ValorDesconto` is
            // positive, the discount deadline defaults to the due date.
            var registroDetalhe1 = new BancoBradescoCob400Detalhe1Pau
            {
                Agencia = ObterAgencia(documento),
                ContaCorrente = ObterContaCorrente(documento),
                Aceite = documento.Aceito,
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
                Cidade = documento.Sacado?.Cidade?.Trim().ToUpper(),
                Estado = documento.Sacado?.Uf?.Trim().ToUpper(),
                DataLimiteDesconto1 = documento.ValorDesconto > 0
                    ? documento.DataVencimento.ToString("ddMMyy")
                    : "",
                ValorDesconto1 = documento.ValorDesconto,
                Especie = documento.TipoDocumento,
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
                ValorJurosDia = documento.JurosPorDia,
                ValorAbatimento = documento.ValorAbatimento,
                Carteira = ObterTipoDeCarteira()
            };

            // These helpers run after the initializer, so their values win. A remittance discount
            // message replaces `ValorDesconto`, and a remittance interest message replaces
            // `JurosPorDia`.
            PreencherContratoCasoNecessario(registroDetalhe1);
            PreencherDescontos(registroDetalhe1, documento);
            PreencherJuros(registroDetalhe1, documento);
            PreencherInstrucoes(registroDetalhe1, documento);
            PreencherSacadorAvalista(registroDetalhe1, documento);

            return registroDetalhe1;
        }

        private void PreencherContratoCasoNecessario(BancoBradescoCob400Detalhe1Pau registroDetalhe1)
        {
            // A contract number is sent only for portfolio "5" or "4". With the mapping in
            // `ObterTipoDeCarteira`, that is `Garantia` or `Vinculado`, unless
            // `OutrasInformacoes1` supplies the value.
            var tiposDeCarteiraPermitidosParaNumeroDoContrato = new List<string> { "5", "4" };
            if (tiposDeCarteiraPermitidosParaNumeroDoContrato.Contains(registroDetalhe1.Carteira) == false)
                return;

            registroDetalhe1.NumeroDoContrato = ContaCorrenteCobranca.CodigoConvenio;
        }

        private string ObterTipoDeCarteira()
        {
            // A non-empty `OutrasInformacoes1` overrides the portfolio derived from the collection
            // modality.
            if (!string.IsNullOrEmpty(ContaCorrenteCobranca.OutrasInformacoes1))
                return ContaCorrenteCobranca.OutrasInformacoes1;

            switch (ContaCorrenteCobranca.ModalidadeDeCobranca)
            {
                case ModalidadeDeBoletoEnum.Descontado:
                    return "2";
                case ModalidadeDeBoletoEnum.Vinculado:
                    return "4";
                case ModalidadeDeBoletoEnum.Garantia:
                    return "5";

                case ModalidadeDeBoletoEnum.NaoDefinido:
                case ModalidadeDeBoletoEnum.Normal:
                case ModalidadeDeBoletoEnum.NaoAlterar:
                default:
                    return "1";
            }
        }

        private void PreencherInstrucoes(BancoBradescoCob400Detalhe1Pau registroDetalhe1, DocumentoCobranca documento)
        {
            // A blank or whitespace-only first instruction becomes "01". A blank second
            // instruction becomes "00". A non-blank code keeps the raw value set in the
            // initializer.
            if (string.IsNullOrEmpty(documento.CodigoInstrucao1?.Trim()))
            {
                registroDetalhe1.Instrucao1 = "01";
            }

            if (!string.IsNullOrEmpty(documento.CodigoInstrucao2?.Trim()))
                return;

            registroDetalhe1.Instrucao2 = "00";
        }

        private string ObterNossoNumero(DocumentoCobranca documento)
        {
            // When the bank emits the boleto or generates the number, and the action code is "01",
            // "0" is sent so the bank assigns it. Otherwise the document's own number is sent,
            // passed through `NoSimbols`.
            return (documento.BancoEmiteBoleto || documento.BancoGeraNossoNumero) &&
                                 ContaCorrenteCobranca.AcaoRemessa == "01"
                ? 0.ToString()
                : documento.NossoNumero.NoSimbols();
        }

        private void PreencherDescontos(BancoBradescoCob400Detalhe1Pau registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>
                { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };

            // Discounts are sorted by `Codigo`. The first two fill slots 1 and 2, and any further
            // ones are ignored.
            var descontos = documento.Mensagens
                .Where(m => m.TipoEnum == TipoMensagemEnum.Desconto && destinoMensagenm.Contains(m.DestinoEnum))
                .OrderBy(x => x.Codigo)
                .ToList();

            if (descontos.Any() == false)
                return;

            // Never null here, because the list was just checked to be non-empty.
            var primeiroDesconto = descontos.FirstOrDefault();
            if (primeiroDesconto != null)
            {
                registroDetalhe1.DataLimiteDesconto1 = primeiroDesconto.Data.ToString("ddMMyy");
                registroDetalhe1.ValorDesconto1 = primeiroDesconto.Valor;
            }

            var segundoDesconto = descontos.Skip(1).FirstOrDefault();
            if (segundoDesconto == null)
                return;

            registroDetalhe1.DataLimiteDesconto2 = segundoDesconto.Data.ToString("ddMMyy");
            registroDetalhe1.ValorDesconto2 = segundoDesconto.Valor;
        }

        private void PreencherJuros(BancoBradescoCob400Detalhe1Pau registroDetalhe1, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>
                {DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa};

            // Takes the first matching interest message in list order. Unlike the other lists,
            // this one is not sorted.
            var juros = documento.Mensagens
                .FirstOrDefault(x =>
                    x.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(x.DestinoEnum));

            if (juros == null)
                return;

            registroDetalhe1.ValorJurosDia = juros.Valor;
        }

        private void PreencherSacadorAvalista(
            BancoBradescoCob400Detalhe1Pau registroDetalhe1,
            DocumentoCobranca documento)
        {
            // With no guarantor name, the field is left unset even if a document number exists.
            if (documento.SacadorAvalista?.Nome == null)
                return;

            var sacadorAvalistaCnpjCpf = documento.SacadorAvalista.CnpjCpf?.NoSimbols()?.Trim();
            // The cleaned CPF/CNPJ is left-padded with zeros to 15 characters, or becomes 15 zeros
            // if blank. An 11-character value gains four leading zeros.
            var sacadorAvalistaCpfCnpj = string.IsNullOrEmpty(sacadorAvalistaCnpjCpf)
                ? 0.ToString().PadLeft(15, '0')
                : documento.SacadorAvalista.CnpjCpf?.NoSimbols()?.Trim().PadLeft(15, '0');

            var sacadorAvalistaEComplemento = sacadorAvalistaCpfCnpj;
            // The uppercase guarantor name is appended directly after the 15-character number,
            // with no separator.
            sacadorAvalistaEComplemento += documento.SacadorAvalista?.Nome?.ToUpper();

            registroDetalhe1.SacadorAvalistaEComplemento = sacadorAvalistaEComplemento;
        }

        private static string ObterEnderecoCompletoSacado(DocumentoCobranca documento)
        {
            // Produces "TIPO ENDERECO, NUMERO - COMPLEMENTO,BAIRRO". Null parts leave their
            // separators in place, and trimming removes only leading and trailing spaces.
            var endereco =
                $"{documento.Sacado?.TipoDeEndereco?.NoAccents().ToUpper()} " +
                $"{documento.Sacado?.Endereco?.NoAccents().ToUpper()}, " +
                $"{documento.Sacado?.NumeroDoEndereco?.NoAccents().ToUpper()} - " +
                $"{documento.Sacado?.ComplementoDoEndereco?.NoAccents().ToUpper()}," +
                $"{documento.Sacado?.BairroDoFavorecido?.NoAccents().ToUpper()}";

            endereco = endereco.Trim().TrimStart();
            return endereco;
        }

        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            var trailler = ObterTrailer();
            listaDeRegistros.Add(trailler);
        }

        private BancoBradescoCob400TrailerPau ObterTrailer()
        {
            // Built last, so its sequence number equals the total count of header, detail and
            // trailer records.
            var totalItensRemessa = new BancoBradescoCob400TrailerPau
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().To<string>()
            };

            return totalItensRemessa;
        }

        private BancoBradescoCob400HeaderPau ObterRegistroHeaderArquivo()
        {
            // The header uses the first document's own agency and account when that document
            // carries its own beneficiary data. With no documents this is null, and the account
            // settings are used instead.
            var documento = ContaCorrenteCobranca.DocumentosCobranca.FirstOrDefault();
            var headerRegistro = new BancoBradescoCob400HeaderPau
            {
                Banco = "611",
                Operacao = EnumTipoDeArquivo.Remessa.To<int>(),
                LiteralRemessa = "REMESSA",
                LiteralServico = "COBRANCA",
                TipoDeServico = "01",
                DataGeracao = DateTime.Today,
                NomeDaEmpresa = ContaCorrenteCobranca.Cedente.Nome.RemoverAcentos().ToUpper(),
                NomeDoBanco = "BANCO PAULISTA",
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString(),
                Agencia = ObterAgencia(documento),
                ContaCorrente = ObterContaCorrente(documento)
            };

            return headerRegistro;
        }

        private string ObterContaCorrente(DocumentoCobranca documento)
        {
            // Takes the account number before the first hyphen and appends the separately stored
            // check digit. For example, "12345-6" with digit "6" becomes "123456".
            var contaCorrente = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0];
            var digitoVerificador = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta;
            contaCorrente += digitoVerificador;

            // Only a document flagged with `CendenteDifBoleto` and a non-blank `ContaCedente`
            // overrides the account settings.
            if (documento == null || documento.CendenteDifBoleto == false)
                return contaCorrente;

            if (string.IsNullOrEmpty(documento.ContaCedente?.Trim()))
                return contaCorrente;

            // The document value "9876-5" becomes "98765". A value without a hyphen is used as is,
            // with no check digit.
            var dados = documento.ContaCedente.Split('-');
            digitoVerificador = string.Empty;
            contaCorrente = dados[0];
            if (dados.Length > 1)
            {
                digitoVerificador = dados[1];
            }

            contaCorrente += digitoVerificador;
            return contaCorrente;
        }

        private string ObterAgencia(DocumentoCobranca documento)
        {
            // Keeps the part before the hyphen, strips leading zeros and pads to four digits. For
            // example, "0012-3" becomes "12" and then "0012". `PadLeft` does not shorten values
            // longer than four characters.
            var agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia
                ?.Split('-')[0]
                .TrimStart('0')
                .PadLeft(4, '0');

            if (documento == null || documento.CendenteDifBoleto == false)
                return agencia;

            // The document's agency is used only when non-empty, formatted the same way as the
            // account agency.
            agencia = !string.IsNullOrEmpty(documento.AgenciaCedente)
                ? documento.AgenciaCedente?.Split('-')[0]
                .TrimStart('0')
                .PadLeft(4, '0')
                : agencia;

            return agencia;
        }

        private int ObterSequencialRegistroNoArquivo()
        {
            // Pre-increment, so each call returns the next number and advances the shared counter.
            var sequencial = ++SequencialRegistroArquivo;
            return sequencial;
        }

        private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
        {
            // CNPJ maps to "2" and CPF to "1". Any other value gives "0". The caller converts the
            // result to an integer.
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
