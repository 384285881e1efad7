/*
 * Builds the records for a Citibank (bank 745) CNAB400 collection remittance, along with the
 * FileHelpers MultiRecordEngine that knows their five record types. CrieListaDeRegistros adds a
 * header first. For each document it then adds a Detalhe1 record. For title entry (action "01") on
 * account carteira "1" it also adds a Detalhe2 and a Detalhe3, which repeat Detalhe1's identifying
 * fields. A trailer comes last. Every builder takes the next number from the shared
 * _sequencialRegistroArquivo counter, so records are numbered in the order they are built. Several
 * helpers fill Detalhe1's instruction, emission and discount fields, and their order decides which
 * value wins.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCitibank.Cnb400.Registros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCitibank.Cnb400
{
    public class RemessaBancoCitibankCob400 : BaseGerarArquivoRemessaCobranca
    {
        /// <summary>
        /// Starts at 0 and is only changed through ObterSequecialArquivo, which pre-increments it,
        /// so the first record built gets "1".
        /// </summary>
        private int _sequencialRegistroArquivo;
        /// <summary>
        /// "01" serves three purposes here: the remittance action that means title entry, the
        /// header's TipoDeServico and the TipoEmissao written when the bank emits the boleto.
        /// </summary>
        private const string AcaoRemessaEntradaTitulo = "01";
        private const int Zero = 0;

        /// <summary>
        /// Construtor que traz as configurações do banco Citibank e configura as operações que podem ser feitas
        /// no sistema
        /// </summary>
        public RemessaBancoCitibankCob400()
        {
            // Gives the base class the Citibank CNAB400 layout, with its carteiras, document
            // species and licence properties.
            LayoutBancario = new BancoCitibankCob400Layout();
        }

        /// <summary>
        /// Cria o objeto FileHelpers que vai ser o responsável por transformar o cont.txt no registro CNAB de fato
        /// </summary>
        /// <returns></returns>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Todos os Registros de Arquivo que usaremos
            return new MultiRecordEngine(typeof(BancoCitibankCob400Header),
                typeof(BancoCitibankCob400Detalhe1),
                typeof(BancoCitibankCob400Detalhe2), 
                typeof(BancoCitibankCob400Detalhe3),
                typeof(BancoCitibankCob400Trailer));
        }

        /// <summary>
        /// Aqui fazemos as configurações dos registros com base na nossa classe PropriedadesGeraisDocumentosCobrancaPorConta
        /// 
        /// Ele pega os dados dos documentos, do cedente, do sacado e de acordo com as constantes definidas no banco (carteiras / instrucoes e tbm constantes genéricas o CNAB)
        /// faz as configurações de acordo com o que preenchemos em cada registro.
        /// </summary>
        /// <returns></returns> 
        protected override IEnumerable CrieListaDeRegistros()
        {
            // Inicializa as listas por registros do arquivo
            List<object> listaDeRegistros = new List<object>();

            // The order of these calls is required because each record takes a sequence number as
            // it is built. With two entry documents on carteira "1", the header is 1, the
            // documents take 2–4 and 5–7, and the trailer is 8, which equals the record count.
            AdicioneHeader(listaDeRegistros);
            AdicioneRegistros(listaDeRegistros);
            AdicioneTrailler(listaDeRegistros);
            return listaDeRegistros;
        }

        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            var registro = ObterTrailer();
            listaDeRegistros.Add(registro);
        }

        /// <summary>
        /// The trailer carries only its own sequence number, which is also the total number of
        /// records written.
        /// </summary>
        private BancoCitibankCob400Trailer ObterTrailer()
        {
            var retorno = new BancoCitibankCob400Trailer()
            {
                SequencialArquivo = ObterSequecialArquivo(),
            };
            return retorno;
        }

        private void AdicioneRegistros(List<object> listaDeRegistros)
        {

            foreach (var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                // Strips symbols from the document number in place, so the cleaned value stays on
                // the document object and is what Detalhe1 and the copies in Detalhe2 and Detalhe3
                // receive.
                documento.NumeroDocumento = (documento.NumeroDocumento).RemovaSimbolos();

                // Detalhe1 is built before the optional records because they copy its fields and
                // must take the sequence numbers after it.
                var registro1 = ObterRegistroDetalhe1(documento);
                listaDeRegistros.Add(registro1);

                // Any remittance action other than title entry produces a single Detalhe1 per
                // document.
                if (!(ContaCorrenteCobranca.AcaoRemessa is AcaoRemessaEntradaTitulo))
                {
                    continue;
                }

                // Returns null, and uses no sequence number, when the account's carteira is not
                // "1".
                var registro2 = ObterRegistroDetalhe2(registro1);
                if (registro2 != null)
                    listaDeRegistros.Add(registro2);

                var registro3 = ObterRegistroDetalhe3(documento, registro1);
                if (registro3 != null)
                    listaDeRegistros.Add(registro3);
            }
        }

        /// <summary>
        /// Fills the main detail record from the document, its cedente and its sacado. It then sets
        /// the instruction fields, and each later step can overwrite what an earlier one wrote into
        /// Instrucao1 and DiasValidadeInstrucao.
        /// </summary>
        private BancoCitibankCob400Detalhe1 ObterRegistroDetalhe1(DocumentoCobranca documento)
        {
            var registroDetalhe1 = new BancoCitibankCob400Detalhe1()
            {
                EmpresaTipoInscricao = ObterTipoDeInscricao(documento.Cedente.TipoDeInscricao),
                EmpresaInscricao = documento.Cedente.CnpjCpf.RemovaSimbolos(),
                Convenio = ContaCorrenteCobranca.CodigoConvenio?.NoSimbols(),
                EspecieTitulo = documento.TipoDocumento,
                CodigoCarteira = documento.Carteira,
                CodigoOcorrencia = ContaCorrenteCobranca.AcaoRemessa,
                NumeroDoDocumento = documento.NumeroDocumento,
                DataVencimento = documento.DataVencimento,
                ValorDoTitulo = documento.ValorDocumento,
                BancoCobranca = "745",
                Aceite = documento.Aceito,
                DataEmissao = documento.DataDocumento,
                NumeroControle = documento.NumeroControle,
                TipoInscricaoPagador = ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao),
                InscricaoPagador = documento.Sacado.CnpjCpf.RemovaSimbolos(),
                NomePagador = documento.Sacado.Nome?.NoAccents().NoSimbols(),
                EnderecoPagador = ObterEnderecoCompletoSacado(documento),
                CidadePagador = documento.Sacado.Cidade?.NoAccents().NoSimbols(),
                BairroPagador = documento.Sacado.BairroDoFavorecido?.NoAccents().NoSimbols(),
                CepPagador = documento.Sacado.Cep?.RemovaSimbolos(),
                EstadoPagador = documento.Sacado.Uf?.ToUpper(),
                Moeda = 9.ToString(),
                SequencialRegistro = ObterSequecialArquivo(),
            };
            // Our own number is sent when the company generates it or when the action is not an
            // entry. On an entry where the bank generates it, the field stays unset.
            if (documento.BancoGeraNossoNumero == false || !(ContaCorrenteCobranca.AcaoRemessa is AcaoRemessaEntradaTitulo))// Entrada de título
            {
                registroDetalhe1.NossoNumero = documento.NossoNumero.NoSimbols();
            }

            // Regras de protesto
            var instrucoes = new List<string>() { "06" };
            // Protest instruction "06" applies only when protest days are positive and either
            // instruction code is "06". The days are written unpadded, so 5 becomes "5".
            if (documento.DiasProtesto > 0
                && (instrucoes.Contains(documento.CodigoInstrucao1 ?? "") || instrucoes.Contains(documento.CodigoInstrucao2 ?? "")))
            {
                registroDetalhe1.Instrucao1 = "06";
                registroDetalhe1.DiasValidadeInstrucao = documento.DiasProtesto.ToString();
            }

            // This runs after the protest rule and overwrites it. With codes "06" and "02",
            // DiasProtesto 5 and DiasParaBaixaDevolucao 30, Instrucao1 ends as "09" with days
            // "30".
            var instrucoesBaixa = new List<string>() { "02", "03" };
            if (documento.DiasParaBaixaDevolucao > 0 &&
                (instrucoesBaixa.Contains(documento.CodigoInstrucao1 ?? "") || instrucoesBaixa.Contains(documento.CodigoInstrucao2 ?? "")))
            {
                registroDetalhe1.Instrucao1 = "09";
                registroDetalhe1.DiasValidadeInstrucao = documento.DiasParaBaixaDevolucao.ToString();
            }

            // Order matters. PreecherProtestoNegativacao runs after the instruction rules above
            // and can replace Instrucao1 again.
            PreencherTipoDeEmissaoBoleto(registroDetalhe1, documento);
            PreecherProtestoNegativacao(registroDetalhe1, documento);
            PreencherJurosDescontos1E2Avancado(registroDetalhe1, documento);
            return registroDetalhe1;
        }

        /// <summary>
        /// Negativation sets Instrucao1 to "07". A protest message sent with the remittance then
        /// takes precedence and resets it to "06" with that message's days.
        /// </summary>
        private void PreecherProtestoNegativacao(BancoCitibankCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            if (documento.ProtestoNegativacao == TipoProtestoNegativacaoEnum.Negativar)
            {
                registroDetalhe1.Instrucao1 = "07";
                // The "00" format pads to two digits, so 5 becomes "05". Values of 100 or more
                // keep all their digits.
                registroDetalhe1.DiasValidadeInstrucao = documento.DiasProtesto.ToString("00");
            }
            var destinoMensagenm = new List<DestinoMensagenEnum>() { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            // Only messages destined for the remittance (BoletoERemessa or Remessa) count, and
            // only the first protest message is used.
            var mensagem = documento.Mensagens.FirstOrDefault(x => destinoMensagenm.Contains(x.DestinoEnum) && x.TipoEnum == TipoMensagemEnum.Protesto);
            if (mensagem == null)
                return;
            registroDetalhe1.Instrucao1 = "06";
            registroDetalhe1.DiasValidadeInstrucao = mensagem.DiasAplicar.ToString("00");
        }

        private void PreencherJurosDescontos1E2Avancado(BancoCitibankCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            var mensageEnvioBoleto = new List<DestinoMensagenEnum>() { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };
            // Only the first interest message sent with the remittance sets the daily interest
            // value.
            var jurosMensagem = documento.Mensagens.FirstOrDefault(f => f.TipoEnum == TipoMensagemEnum.Juros && mensageEnvioBoleto.Contains(f.DestinoEnum));
            if (jurosMensagem != null)
            {
                registroDetalhe1.ValorJurosDia = jurosMensagem.Valor;
            }

            var mensagensEnviadas = documento.Mensagens.Where(x => x.TipoEnum == TipoMensagemEnum.Desconto
                                                                    && mensageEnvioBoleto.Contains(x.DestinoEnum)).ToList();

            if (mensagensEnviadas.Count() == 0)
                return;

            // Ordering by Codigo decides which discount is first. The lowest code becomes discount
            // 1, the next becomes discount 2, and any others are not written.
            var mensagens = mensagensEnviadas.Where(x => x.TipoEnum == TipoMensagemEnum.Desconto).OrderBy(x => x.Codigo).ToList();

            if (mensagens.Any() == false)
                return;


            // Preencher desconto 1
            var desconto1 = mensagens.FirstOrDefault();
            if (desconto1 != null)
            {
                // Discount dates are written as six-digit ddMMyy text, e.g. 5 March 2025 becomes
                // "050325".
                registroDetalhe1.DataLimiteDesconto = desconto1.Data.ToString("ddMMyy");
                registroDetalhe1.ValorDesconto = desconto1.Valor;
            }
            // Preencher desconto 2
            var desconto2 = mensagens.Skip(1).FirstOrDefault();

            if (desconto2 == null)
                return;
            // The second discount uses the same six-digit ddMMyy date format as the first.
            registroDetalhe1.DataDescontoLimte2 = desconto2.Data.ToString("ddMMyy");
            registroDetalhe1.ValorDesconto2 = desconto2.Valor;
        }



        /// <summary>
        /// Decides the emission type code. When the bank both emits the boleto and generates our
        /// number without sending email, the result is "01" and the switch and the email step are
        /// skipped.
        /// </summary>
        private void PreencherTipoDeEmissaoBoleto(BancoCitibankCob400Detalhe1 registroDetalhe1, DocumentoCobranca documento)
        {
            if (documento.BancoEmiteBoleto && documento.BancoGeraNossoNumero && !documento.BancoEnviaBoletoPorEmail)
            {
                registroDetalhe1.TipoEmissao = AcaoRemessaEntradaTitulo;
                return;
            }

            if (documento.BancoEnviaBoletoPorEmail)
            {
                // The sacado's email is written whenever the bank sends by email, whatever code
                // the switch then picks.
                registroDetalhe1.SacadorMensagem = documento.Sacado.EnderecoDeEmail;
            }

            switch (documento.TipoEmissaoDistribuicaoTituloEnum)
            {
                case TipoEmissaoDistribuicaoTituloGenericoEnum.BancoEmiteEnvia:
                    registroDetalhe1.TipoEmissao = AcaoRemessaEntradaTitulo;
                    break;
                // A `when` guard that fails falls through to default. So bank email emission
                // without a bank-generated our number yields "07", not "09".
                case TipoEmissaoDistribuicaoTituloGenericoEnum.BancoEmiteEnviaEmail when documento.BancoGeraNossoNumero:
                    registroDetalhe1.TipoEmissao = "09";
                    break; 
                case TipoEmissaoDistribuicaoTituloGenericoEnum.EmpresaEmiteEnvia:
                    registroDetalhe1.TipoEmissao = "07";
                    break;
                case TipoEmissaoDistribuicaoTituloGenericoEnum.EmpresaEmiteBancoEnvia:
                    registroDetalhe1.TipoEmissao = "06";
                    break;
                // In the same way, company emission with bank email yields "04" only when the
                // company generates our number, and "07" otherwise.
                case TipoEmissaoDistribuicaoTituloGenericoEnum.EmpresaEmiteBancoEnviaEmail when documento.BancoGeraNossoNumero == false:
                    registroDetalhe1.TipoEmissao = "04";
                    break;
                default:
                    registroDetalhe1.TipoEmissao = "07";
                    break;
            }
        }

        private string ObterEnderecoCompletoSacado(DocumentoCobranca documento)
        {
            // Null parts become empty text in string.Concat, but the separators stay. "Rua",
            // "Sete", "10" with no complement gives "Rua Sete, 10 -" after trimming.
            var retorno = string.Concat(
                documento.Sacado.TipoDeEndereco?.NoAccents(), " ",
                documento.Sacado?.Endereco?.NoAccents(), ", ",
                documento.Sacado.NumeroDoEndereco?.NoAccents(), " - ",
                documento.Sacado.ComplementoDoEndereco?.NoAccents()).Trim();
            retorno = retorno.TrimStart();
            return retorno;
        }

        private BancoCitibankCob400Detalhe2 ObterRegistroDetalhe2(BancoCitibankCob400Detalhe1 detalhe1)
        {
            // Uses the account's carteira, not the document's, so every document in the file is
            // treated alike.
            if (ContaCorrenteCobranca.Carteira.Codigo != "1")
                return null;
            // Repeats Detalhe1's identifying fields and occurrence code. It takes its sequence
            // number only after the carteira check.
            var detalhe2 = new BancoCitibankCob400Detalhe2()
            {
                EmpresaTipoInscricao = detalhe1.EmpresaTipoInscricao,
                EmpresaInscricao = detalhe1.EmpresaInscricao,
                Convenio = detalhe1.Convenio,
                NumeroControle = detalhe1.NumeroControle,
                EspecieTitulo = detalhe1.EspecieTitulo,
                NossoNumero = detalhe1.NossoNumero,
                CodigoCarteira = detalhe1.CodigoCarteira, 
                NumeroDoDocumento = detalhe1.NumeroDoDocumento,
                Ocorrencia = detalhe1.CodigoOcorrencia,
                SequencialArquivo = ObterSequecialArquivo()
            };
            return detalhe2;
        }

        private BancoCitibankCob400Detalhe3 ObterRegistroDetalhe3(DocumentoCobranca documento, BancoCitibankCob400Detalhe1 detalhe1)
        {
            // Same carteira rule as Detalhe2. Outside carteira "1" no number is consumed.
            if (ContaCorrenteCobranca.Carteira.Codigo != "1")
                return null;

       
            var detalhe3 = new BancoCitibankCob400Detalhe3()
            {
                EmpresaTipoInscricao = detalhe1.EmpresaTipoInscricao,
                EmpresaInscricao = detalhe1.EmpresaInscricao,
                Convenio = detalhe1.Convenio,
                NumeroControle = detalhe1.NumeroControle,
                EspecieTitulo = detalhe1.EspecieTitulo,
                NossoNumero = detalhe1.NossoNumero,
                CodigoCarteira = detalhe1.CodigoCarteira, 
                NumeroDoDocumento = detalhe1.NumeroDoDocumento,
                Ocorrencia = detalhe1.CodigoOcorrencia,
                AceitaPagamentoDivergente = "3", //Deve ser aplicado divergência de cálculo
                ApresentarMinimo = "2", //valor integral
                SequencialArquivo = ObterSequecialArquivo()
            };

            // Interest and fine settings come from the document's messages after the fixed fields
            // are set.
            PreencherJurosEMultaRegistoDetalhe3(detalhe3, documento);
            
            return detalhe3;
        }

        private void PreencherJurosEMultaRegistoDetalhe3(BancoCitibankCob400Detalhe3 registroDetalhes3, DocumentoCobranca documento)
        {
            var destinoMensagenm = new List<DestinoMensagenEnum>() { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };

            var jurosMensagem = documento.Mensagens.FirstOrDefault(f => f.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(f.DestinoEnum));
            if (jurosMensagem != null)
            {
                // Dates here are eight-digit ddMMyyyy text, unlike Detalhe1's six-digit discount
                // dates. For example, 5 March 2025 becomes "05032025".
                registroDetalhes3.DataJurosMora = jurosMensagem.Data.ToString("ddMMyyyy");
                // The message's CodigoInstrucao is written as the interest periodicity. Without an
                // interest message, "3" is written instead.
                registroDetalhes3.PeriodicidadeDeJuros = jurosMensagem.CodigoInstrucao;
            }
            else
            {
                registroDetalhes3.PeriodicidadeDeJuros = "3";
            }

            var multaMensagem = documento.Mensagens.FirstOrDefault(f => f.TipoEnum == TipoMensagemEnum.Multa && destinoMensagenm.Contains(f.DestinoEnum));
            if (multaMensagem != null)
            {
                // The fine counts as a fixed value when its instruction code, converted to int,
                // equals TipoMultaEnum.ValorFixo.
                var multaValorFixo = multaMensagem.CodigoInstrucao.To<int>() == TipoMultaEnum.ValorFixo.To<int>();
                registroDetalhes3.CodigoMulta = multaMensagem.CodigoInstrucao;
                registroDetalhes3.DataMulta = multaMensagem.Data.ToString("ddMMyyyy");
                // Fixed fines use Valor with two decimals and percentages use Percentual with
                // four, each formatted with the current culture before RemovaSimbolos is applied.
                // Under an invariant culture, 12.5 becomes "12.50" before that step.
                registroDetalhes3.ValorPercentualMulta = multaValorFixo ? multaMensagem.Valor.ToString("n2").RemovaSimbolos()
                                                                        : multaMensagem.Percentual.ToString("n4").RemovaSimbolos();
            }
            else
            {
                // With no fine message sent with the remittance, the fine code written is "3".
                registroDetalhes3.CodigoMulta = "3";
            }
        }

        /// <summary>
        /// Used for both cedente and sacado. CNPJ gives "2", CPF gives "1" and any other value
        /// gives "0", matching TipoInscriacaoCitibankCbo.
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

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            var header = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(header);
        }

        /// <summary>
        /// Built first, so the header always gets sequence number 1 from a new instance.
        /// </summary>
        private BancoCitibankCob400Header ObterRegistroHeaderArquivo()
        {
            var header = new BancoCitibankCob400Header()
            {
                CodigoDoBanco = "745",
                NomeDoBanco = "Banco Citibank S.A",
                Operacao = EnumTipoDeArquivo.Remessa.To<int>(),
                LiteralRemessa = "REMESSA",
                TipoDeServico = AcaoRemessaEntradaTitulo,
                LiteralServico = "COBRANCA",
                Convenio = ContaCorrenteCobranca.CodigoConvenio.RemovaSimbolos(),
                NomeDaEmpresa = ContaCorrenteCobranca.Cedente.Nome.RemoverAcentos().ToUpper(),
                DataGeracao = DateTime.Today,
                DensidadeGravacao = "01600",
                UniDencidadeGravacao = "BPI",
                SequencialArquivo = ObterSequecialArquivo()
            };
            return header;
        }

        private string ObterSequecialArquivo()
        {
            // Returns plain decimal text with no padding, so the third call gives "3".
            return (++_sequencialRegistroArquivo).ToString();
        }
    }
}
