/*
 * Builds a Bradesco CNAB 400 automatic-debit remittance as a list of FileHelpers record objects:
 * one header, then for each collection document a type-1 detail and an optional type-2 detail,
 * then a trailer. CrieListaDeRegistros adds them in file order. Every record takes its sequence
 * number from one shared counter at the moment it is built, so building in any other order would
 * misnumber the file. Bank account, wallet and agency data come from the inherited
 * ContaCorrenteCobranca. Per-title data comes from each DocumentoCobranca.
 */
using FileHelpers;
using System;
using System.Collections;
using System.Collections.Generic;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400DebitoCC.Registros;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.Arquivos;
using System.Linq;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400DebitoCC
{
    public class RemessaBancoBradescoCob400DebitoCcDebitoCc : BaseGerarArquivoRemessaCobranca
    {
        private const int Zero = 0;
        /// <summary>
        /// Running record counter shared by every record builder; it starts at zero on a new
        /// instance and is advanced only through ObterSequencialRegistroNoArquivo.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }

        public RemessaBancoBradescoCob400DebitoCcDebitoCc()
        {
            LayoutBancario = new BancoBradescoCob400DebitoCcLayout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // The engine picks each object's layout by its runtime type, so every record added to
            // the list must be one of these four types.
            return new MultiRecordEngine(
                typeof(BancoBradescoCob400DebitoCcHeader),
                typeof(BancoBradescoCob400DebitoCcDetalhe1),
                typeof(BancoBradescoCob400DebitoCcDetalhe2),
                typeof(BancoBradescoCob400DebitoCcTrailer));
        }

        protected override IEnumerable CrieListaDeRegistros()
        {
            List<object> listaDeRegistros = new List<object>();

            // The order of these three calls fixes the sequence numbers: the header gets 1 and the
            // trailer gets the last number, which equals the total record count.
            AdicioneHeader(listaDeRegistros);
            AdicioneRegistros(listaDeRegistros);
            AdicioneTrailler(listaDeRegistros);

            return listaDeRegistros;
        }

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            BancoBradescoCob400DebitoCcHeader registroHeader = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(registroHeader);
        }

        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            // Example with two documents where only the first has type-2 data: header 1, document
            // 1 detail1 2, its detail2 3, document 2 detail1 4, trailer 5.
            foreach (DocumentoCobranca documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                BancoBradescoCob400DebitoCcDetalhe1 registroDetalhe1 = ObterRegistroDetalhe1(documento);
                listaDeRegistros.Add(registroDetalhe1);

                // Detalhe2 is built after Detalhe1 so it takes the next number. When it returns
                // null it has not advanced the counter, so no gap appears.
                BancoBradescoCob400DebitoCcDetalhe2 registroDetalhe2 = ObterRegistroDetalhe2(documento);
                if (registroDetalhe2 != null)
                    listaDeRegistros.Add(registroDetalhe2);
            }
        }

        private BancoBradescoCob400DebitoCcDetalhe2 ObterRegistroDetalhe2(DocumentoCobranca documento)
        {
            List<TipoMensagemEnum> tiposDeMensagens = new List<TipoMensagemEnum>()
            {
                TipoMensagemEnum.Multa,
                TipoMensagemEnum.Juros,
                TipoMensagemEnum.Protesto
            };
            // Only messages meant for the remittance (alone or together with the bill) are
            // considered by the three filters below.
            List<DestinoMensagenEnum> destinoMensagenm = new List<DestinoMensagenEnum>() {
                 DestinoMensagenEnum.BoletoERemessa,
                 DestinoMensagenEnum.Remessa
            };
            // The first qualifying discount message is skipped. The next two become discount 2 and
            // discount 3, and any further ones are ignored. GerarMensagem is not checked for
            // discounts.
            List<IMensagem> descontos = documento.Mensagens.Where(x => x.TipoEnum == TipoMensagemEnum.Desconto
                && destinoMensagenm.Contains(x.DestinoEnum)).Skip(1).ToList();
            // Penalty messages (fine, interest, protest) are kept only when flagged to be
            // generated and are sorted by Ordem, so they print in a defined order.
            List<IMensagem> outrasMensagensDePenalidades = documento.Mensagens.Where(x => tiposDeMensagens.Contains(x.TipoEnum)
                && destinoMensagenm.Contains(x.DestinoEnum) && x.GerarMensagem).OrderBy(x => x.Ordem).ToList();
            List<IMensagem> outrasMensagens = documento.Mensagens.Where(x => x.TipoEnum == TipoMensagemEnum.Outras
                && destinoMensagenm.Contains(x.DestinoEnum) && x.GerarMensagem).OrderBy(x => x.Ordem).ToList();

            // Penalty messages alone do not produce a type-2 record. One is emitted only if there
            // is a second discount or at least one message of type Outras. Example: a document
            // with only a fine message gets no Detalhe2.
            if (!descontos.Any() && !outrasMensagens.Any())
                return null;

            // The sequence number is taken only after the decision to emit, keeping numbering
            // contiguous.
            BancoBradescoCob400DebitoCcDetalhe2 registroDetalhe2 = new BancoBradescoCob400DebitoCcDetalhe2
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString()
            };

            IMensagem descDesconto2 = descontos.FirstOrDefault();
            if (descDesconto2 != null)
            {
                registroDetalhe2.DataDesconto2 = descDesconto2.Data.ToString("ddMMyy");
                registroDetalhe2.ValorDesconto2 += descDesconto2.Valor;

            }
            IMensagem descDesconto3 = descontos.Skip(1).FirstOrDefault();
            if (descDesconto3 != null)
            {
                registroDetalhe2.DataDesconto3 = descDesconto3.Data.ToString("ddMMyy");
                registroDetalhe2.ValorDesconto3 = descDesconto3.Valor;
            }

            // When the bank prints the bill, a line from the document's statement text
            // (demonstrativo) is put at the front of the other messages.
            if (documento.BancoEmiteBoleto)
            {
                PreencherOutrasMensagensComDemonstrativo(documento, ref outrasMensagens);
            }

            List<IMensagem> mensagens = new List<IMensagem>();

            // Final order is penalties first, then other messages, so penalties take the
            // lowest-numbered message slots.
            mensagens.AddRange(outrasMensagensDePenalidades);
            mensagens.AddRange(outrasMensagens);

            for (int i = 0; i < mensagens.Count; i++)
            {

                // Only four slots exist: indexes 0 to 3 fill Mensagem1 to Mensagem4. Later
                // messages are dropped.
                if (i > 3)
                    break;
                string nomeDaMensagem = $"Mensagem{(i + 1)}";
                // Reflection finds the slot by field name. If the record type has no public field
                // with that name, campo is null and the message is silently skipped.
                var campo = registroDetalhe2.GetType().GetField(nomeDaMensagem);
                campo?.SetValue(registroDetalhe2, mensagens[i].Descricao.ToUpper().RemoverTagHtml());
            }

            registroDetalhe2.NossoNumero = ObterNossoNumero(documento);
            // Only the part before the first hyphen is kept, for example "1234-5" becomes "1234".
            registroDetalhe2.Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0];
            registroDetalhe2.NumeroCarteira = ContaCorrenteCobranca.Carteira.Codigo;
            registroDetalhe2.ContaCorrente = ContaCorrenteCobranca.ContaCedente.NumeroDaConta.Split('-')[0];
            registroDetalhe2.ContaCorrenteDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta;

            // Runs last so it can overwrite the agency and account just set from the company's own
            // account.
            PreencherQuandoOCedenteDoArquivoForDiferenteDoBoleto(documento, registroDetalhe2);

            return registroDetalhe2;
        }

        private static void PreencherOutrasMensagensComDemonstrativo(DocumentoCobranca documento, ref List<IMensagem> outrasMensagens)
        {
            // The list is replaced by a filtered copy, which is why it is passed by ref. The
            // literal is uppercased and Contains is case-sensitive, so only descriptions holding
            // the uppercase text are removed. This filtering happens even when there is no
            // statement text.
            outrasMensagens = outrasMensagens.Where(x => !x.Descricao.Contains("Numero(s) da(s) Nota(s) e Parcela".ToUpper())).ToList();
            if (string.IsNullOrEmpty(documento.Demonstrativo))
                return;
            // Newlines become '#' before splitting, so any '#' already in the text also splits
            // lines.
            string demonstrativo = documento.Demonstrativo.Replace("\n", "#").RemoverTagHtml().ToUpper();
            string[] demonstrativoLinhas = demonstrativo.Split('#');

            string msg = string.Empty;
            if (demonstrativoLinhas.Length > 0)
            {
                msg = demonstrativoLinhas[0];
            }
            // At most one line is used: the first line, or the second if the first is empty.
            // Example: "\nPARCELA 2" yields "PARCELA 2".
            if (string.IsNullOrEmpty(msg) && demonstrativoLinhas.Length > 1)
            {
                msg = demonstrativoLinhas[1];
            }
            if (string.IsNullOrEmpty(msg))
                return;
            outrasMensagens.Insert(0, new Mensagem() { Descricao = msg });
        }

        private static void PreencherQuandoOCedenteDoArquivoForDiferenteDoBoleto(DocumentoCobranca documento, BancoBradescoCob400DebitoCcDetalhe2 registroDetalhe2)
        {
            // The agency is overridden only when the flag is set and an agency is given. The
            // account needs its own non-blank value. The digit is replaced only when the account
            // has a hyphen, for example "98765-4" gives "98765" and "4"; otherwise the company
            // account's digit stays.
            if (!documento.CendenteDifBoleto || string.IsNullOrEmpty(documento.AgenciaCedente))
                return;
            registroDetalhe2.Agencia = documento.AgenciaCedente.Split('-')[0];
            if (string.IsNullOrEmpty(documento.ContaCedente?.Trim()))
                return;
            string[] contaCedenteTemp = documento.ContaCedente.Split('-');
            registroDetalhe2.ContaCorrente = contaCedenteTemp[0];
            if (contaCedenteTemp.Length > 1)
            {
                registroDetalhe2.ContaCorrenteDigito = contaCedenteTemp[1];
            }
        }

        private BancoBradescoCob400DebitoCcDetalhe1 ObterRegistroDetalhe1(DocumentoCobranca documento)
        {
            BancoBradescoCob400DebitoCcDetalhe1 registroDetalhe = new BancoBradescoCob400DebitoCcDetalhe1();
            registroDetalhe.CodigoDoBanco = documento.ContaCorrenteSacado.CodigoDoBanco;
            registroDetalhe.AgenciaDebito = documento.ContaCorrenteSacado.NumeroDaAgencia.Split('-')[0];
            registroDetalhe.AgenciaDebitoDigito = documento.ContaCorrenteSacado.DigitoVerificadorDaAgencia;
            registroDetalhe.ContaDebito = documento.ContaCorrenteSacado.NumeroDaConta.Split('-')[0];
            registroDetalhe.RazaoDaContaDebito = ContaCorrenteCobranca.OutrasInformacoes1;
            registroDetalhe.ContaDebitoDigito = documento.ContaCorrenteSacado.DigitoVerificadorDaConta;
            registroDetalhe.IdentificacaoDaEmpresaNoBanco = ObterIdentificacaoDaEmpresaNoBanco(documento);
            registroDetalhe.Aceite = documento.Aceito;
            // "1" when the bank issues the bill, "2" otherwise.
            registroDetalhe.EmitenteBoleto = documento.BancoEmiteBoleto ? "1" : "2";
            registroDetalhe.CodigoOcorrencia = ContaCorrenteCobranca.AcaoRemessa;
            registroDetalhe.Instrucao1 = documento.CodigoInstrucao1;
            registroDetalhe.Instrucao2 = documento.CodigoInstrucao2;
            registroDetalhe.SeuNumero = documento.NumeroControle;
            registroDetalhe.NossoNumero = ObterNossoNumero(documento);
            registroDetalhe.DataEmissao = documento.DataDocumento;
            registroDetalhe.EnderecamentoDebitoAutomatico = ContaCorrenteCobranca.OutrasInformacoes2;
            registroDetalhe.DataVencimento = documento.DataVencimento;
            registroDetalhe.NumeroDoDocumento = documento.NumeroDocumento.RemoveCharacter("_", " ");
            registroDetalhe.ValorDoTitulo = documento.ValorDocumento;
            // The inscription code ("2" CNPJ, "1" CPF, "0" other) is converted to an integer for
            // the record.
            registroDetalhe.TipoInscricaoPagador = ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao).To<int>();
            registroDetalhe.InscricaoPagador = documento.Sacado.CnpjCpf.NoSimbols();
            registroDetalhe.NomePagador = documento.Sacado.Nome.NoAccents().NoSimbols();
            registroDetalhe.Endereco = ObterEnderecoCompletoSacado(documento);
            registroDetalhe.Cep = documento.Sacado.Cep.NoAccents().NoSimbols();
            // A positive discount gets the due date as its limit date. With no discount the date
            // field is left empty.
            registroDetalhe.DataLimiteDesconto = (documento.ValorDesconto > 0) ? documento.DataVencimento.ToString("ddMMyy") : "";
            registroDetalhe.ValorDesconto = documento.ValorDesconto;
            registroDetalhe.Especie = documento.TipoDocumento;
            // Taken here, before Detalhe2 is built for the same document, so detail 1 always
            // precedes its detail 2 in numbering.
            registroDetalhe.SequencialArquivo = ObterSequencialRegistroNoArquivo().ToString();
            registroDetalhe.ValorJurosDia = documento.JurosPorDia;
            registroDetalhe.ValorAbatimento = documento.ValorAbatimento;
            return registroDetalhe;
        }

        private string ObterNossoNumero(DocumentoCobranca documento)
        {
            // Yields "0" when the bank issues the bill or generates the number and the action is
            // "01". Otherwise it yields the document's number with symbols stripped. The && binds
            // the action check to both flags.
            return (documento.BancoEmiteBoleto || documento.BancoGeraNossoNumero)
                && ContaCorrenteCobranca.AcaoRemessa == "01" ? 0.ToString() : documento.NossoNumero.NoSimbols();
        }

        private static string ObterEnderecoCompletoSacado(DocumentoCobranca documento)
        {
            // Null-conditional parts collapse to empty strings while the separators stay, so a
            // missing complement gives something like "RUA X, 10 - ,CENTRO".
            string enderecoCompletoSacado = $"{documento.Sacado?.TipoDeEndereco?.NoAccents().ToUpper()}" +
                $" " +
                $"{documento.Sacado?.Endereco?.NoAccents().ToUpper()}" +
                $", " +
                $"{documento.Sacado?.NumeroDoEndereco?.NoAccents().ToUpper()}" +
                $" - " +
                $"{documento.Sacado?.ComplementoDoEndereco?.NoAccents().ToUpper()}" +
                $"," +
                $"{documento.Sacado?.BairroDoFavorecido?.NoAccents().ToUpper()}";

            enderecoCompletoSacado = enderecoCompletoSacado.Trim();
            enderecoCompletoSacado = enderecoCompletoSacado.TrimStart();

            return enderecoCompletoSacado;
        }

        private string ObterIdentificacaoDaEmpresaNoBanco(DocumentoCobranca documento)
        {
            // An explicit identification on the payer's account is returned as is, without padding
            // or symbol removal.
            if (!string.IsNullOrEmpty(documento.ContaCorrenteSacado?.IdentificacaoClienteEmpresa?.Trim()))
                return documento.ContaCorrenteSacado.IdentificacaoClienteEmpresa;
            string agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0];
            agencia = agencia.PadLeft(5, '0'); //adiciona zeros nos numeros faltantes a esquerda
            string carteira = ContaCorrenteCobranca.Carteira.Codigo.PadLeft(3, '0');
            string contaBancaria = ContaCorrenteCobranca.ContaCedente.NumeroDaConta?.NoSimbols().PadLeft(7, '0');
            string contaDigitoVerificador = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaConta?.NoSimbols();

            if (documento.CendenteDifBoleto)
            {
                // The override agency is cut at the hyphen and padded to five digits like the
                // default one. It falls back to the company agency when absent.
                agencia = !string.IsNullOrEmpty(documento.AgenciaCedente) ? documento.AgenciaCedente.Split('-')[0].PadLeft(5, '0') : agencia;
                if (!string.IsNullOrEmpty(documento.ContaCedente?.Trim()))
                {
                    string[] contaCedenteTemp = documento.ContaCedente.Split('-');
                    // The digit is cleared first, so an override account without a hyphen ends up
                    // with no digit rather than the company's digit.
                    contaDigitoVerificador = string.Empty;
                    contaBancaria = contaCedenteTemp[0].PadLeft(7, '0');
                    if (contaCedenteTemp.Length > 1){
                        contaDigitoVerificador = contaCedenteTemp[1];
                    }
                }
            }
            // The format is "0" + carteira(3) + agencia(5) + conta(7) + digit. With carteira "9",
            // agencia "1234-5", conta "12345" and digit "6", this gives "0" "009" "01234"
            // "0012345" "6" = "00090123400123456". An override account from ContaCedente is split
            // and padded the same way.
            string identificacaoDaEmpresaNoBanco = "0" + carteira + agencia + contaBancaria + contaDigitoVerificador;
            return identificacaoDaEmpresaNoBanco;
        }

        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            BancoBradescoCob400DebitoCcTrailer registroTrailler = ObterTrailer();
            listaDeRegistros.Add(registroTrailler);
        }

        private BancoBradescoCob400DebitoCcTrailer ObterTrailer()
        {
            BancoBradescoCob400DebitoCcTrailer registroTrailler = new BancoBradescoCob400DebitoCcTrailer()
            {
                SequencialArquivo = ObterSequencialRegistroNoArquivo().To<string>()
            };
            return registroTrailler;
        }

        private BancoBradescoCob400DebitoCcHeader ObterRegistroHeaderArquivo()
        {
            // Bank code, literals and service type are fixed. Building the header first gives it
            // sequence number 1 on a new instance.
            return new BancoBradescoCob400DebitoCcHeader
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
            // Pre-increment: the first call returns 1, not 0.
            return ++SequencialRegistroArquivo;
        }

        private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
        {
            // Any type other than CNPJ or CPF maps to "0".
            switch (cendenteTipoDeInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cnpj: return "2";
                case EnumTipoDeInscricaoGenerico.Cpf: return "1";
                default: return "0";
            }
        }
    }
}
