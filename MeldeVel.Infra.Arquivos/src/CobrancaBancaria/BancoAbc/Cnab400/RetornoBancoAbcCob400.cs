using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAbc.Cnab400.Registros.Retorno;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAbc.Cnba400;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoAbc.Cnab400
{
    /// <summary>
    /// Realiza a leitura de arquivos de erro do banco ABC. Os arquivo de erro neste leiaute não é previsto, mas será utilizado o layout de Retorno
    /// para validar alguns casos em que o banco gera arquivos de retorno em um layout errado.
    /// </summary>
    internal class RetornoBancoAbcCob400 : BaseLeitorDeArquivosCobranca
    {
        /// <summary>
        /// Inicializa a estrutura para leitura de arquivos de retorno do Banco ABC.
        /// </summary>
        public RetornoBancoAbcCob400()
        {
            LayoutBancario = new BancoAbcCob400Layout();
        }

        /// <summary>
        /// Instancia um motor de geração a partir dos parâmetros pré-definidos para o layout do Banco e Estilo de Geração.
        /// </summary>
        /// <returns></returns>
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            return new MultiRecordEngine(new RecordTypeSelector(RecordSelector)
                , typeof(BancoAbcCob400HeaderRetorno)
                , typeof(BancoAbcCob400RegistroTransacaoRetorno)
                , typeof(BancoAbcCob400TrailerRetorno));
        }

        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            // Headers and trailers are tested before transaction records, so a line that matches
            // both is read as a header or trailer.
            if (ValidaHeadersTrailers(recordString, out Type type)) return type;
            if (ValidaRegistros(recordString, out Type type1)) return type1;

            // Any line that fits no known record stops the whole file from being read; it is not
            // skipped.
            throw new Exception($"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof (BancoAbcCob400HeaderRetorno);
                return true;
            }

            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof (BancoAbcCob400TrailerRetorno);
                return true;
            }

            type = null;
            return false;
        }

        private static bool ValidaRegistros(string recordString, out Type type1)
        {
            if (SeForRegistroTransacao(recordString))
            {
                type1 = typeof (BancoAbcCob400RegistroTransacaoRetorno);
                return true;
            }

            type1 = null;
            return false;
        }

        private static bool SeForHeaderDoArquivo(string recordString)
        {
            // A header starts with "0", the return file-type digit and "RETORNO", and has "246" in
            // columns 77 to 79. A line shorter than 79 characters throws here instead of returning
            // false.
            return recordString.StartsWith($"{0}{EnumTipoDeArquivo.Retorno.To<int>()}RETORNO") && // 1 A 9 - IDENTIFICAÇÃO DO REGISTRO E RETORNO 
                recordString.Substring(76, 3).Equals("246");
        }

        private static bool SeForTrailerDoArquivo(string recordString)
        {
            // A trailer starts with "9" and the return file-type digit, and has the bank code
            // "246" in columns 5 to 7.
            return recordString.StartsWith($"{9}{EnumTipoDeArquivo.Retorno.To<int>()}") && // 1 a 9 - IDENTIFICAÇÃO DO REGISTRO E RETORNO 
                recordString.Substring(4, 3).Equals("246"); //5 a 7 - IDENTIFICAÇÃO DO BANCO
        }

        private static bool SeForRegistroTransacao(string recordString)
        {
            // Only transaction lines starting with "101" or "102" are accepted.
            return recordString.StartsWith("101") || recordString.StartsWith("102");
        }

        private void PreencheListaDeRegistro(Object[] listaDeRegistroDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            // The list is cleared first so that reading a second file on the same instance does
            // not add to the events of the first.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();
            BancoAbcCob400HeaderRetorno headerRetorno = listaDeRegistroDoArquivoDeExtrato
                .Where(c => c.GetType() == typeof(BancoAbcCob400HeaderRetorno))
                .Cast<BancoAbcCob400HeaderRetorno>()
                .FirstOrDefault();

            List<BancoAbcCob400RegistroTransacaoRetorno> registroTransacao = listaDeRegistroDoArquivoDeExtrato
                .Where(c => c.GetType() == typeof(BancoAbcCob400RegistroTransacaoRetorno))
                .Cast<BancoAbcCob400RegistroTransacaoRetorno>().ToList();

            //Setando HEADER
            if (headerRetorno != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = headerRetorno.DataGravacao;
                // Keeps only the file name and drops the directory part of the stored path.
                ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = headerRetorno.CodigoBanco;
            }

            var tabelaDeOcorrenciasDoBanco = new TabelasDoBancoAbc400().OcorrenciaBancarias();

            int contador = 0;
            int limite = registroTransacao.Count;

            foreach (var registrosTransacao in registroTransacao)
            {
                contador++;

                // Progress is reported every 500 records. A file with fewer than 500 transactions
                // gives no progress call.
                if (contador % 500 == 0)
                {
                    var msg = $"Realizando a leitura do arquivo, ocorrências lidas {contador} de {limite}";

                    progresso?.Invoke(contador, limite, msg);
                }

                // The reason field is split into two-character codes. For example, "0312" becomes
                // "03" and "12".
                List<string> motivosString = registrosTransacao.ErrosRetorno.ListaDeStringsPorGroupDe(2);
                // If the occurrence code is not in the bank table, this is null: reasons keep
                // their raw codes and the "Baixado" fallback below cannot apply.
                OcorrenciaBancaria ocorrencia = tabelaDeOcorrenciasDoBanco.FirstOrDefault(x => x.Codigo == registrosTransacao.CodigoOcorrencia);
                List<MotivoOcorrencia> motivosTransacoes = new List<MotivoOcorrencia>();

                foreach (var motivo in motivosString)
                {
                    var motivoNome = ocorrencia?.Motivos.FirstOrDefault(m => m.Codigo == motivo);

                    // An unknown "00" is padding and is dropped. Any other unknown code is kept
                    // with an empty description.
                    if (motivoNome == null && motivo == "00")
                        continue;

                    var itemDoMotivo = new MotivoOcorrencia
                    {
                        Codigo = motivoNome?.Codigo ?? motivo,
                        Descricao = motivoNome?.Descricao ?? ""
                    };

                    motivosTransacoes.Add(itemDoMotivo);
                }
                //se tem data de credito e valor > 0 é pagamento
                var dataDoCredito = registrosTransacao.DataDoCredito;
                var dataDaOcorrencia = registrosTransacao.DataDaOcorrencia.ConverteDataParaString("dd/MM/yyyy");

                // A record counts as a payment only when it has a credit date and a paid value
                // above zero.
                var pagamento = dataDoCredito != DateTime.MinValue && registrosTransacao.ValorPago > 0;

                // Caso ainda não possua data do crédito, mas a o status da ocorrencia seja "Baixado" (6)
                // E tenha valor pago utilizar a data da ocorrencia
                // Isso ocorre porque bancos diferentes podem estar retornando esse codigo de operacao
                if (!pagamento && ocorrencia?.StatusTitulo == StatusDeBoletoEnum.Baixado.To<int>() &&
                    registrosTransacao.ValorPago > 0)
                {
                    // The occurrence date stands in for the missing credit date, so the payment
                    // still gets a settlement date.
                    dataDoCredito = registrosTransacao.DataDaOcorrencia;
                    pagamento = true;
                }

                // o valor pago pode estar zerado, dependerá das regras dos bancos, então tenta usar a o valor do título.
                decimal valorTotal = registrosTransacao.ValorPago > 0 ? registrosTransacao.ValorPago : registrosTransacao.ValorDoTitulo;

                var ocorrenciaCobranca = new OcorrenciaCobranca
                {
                    NossoNumero= registrosTransacao.NossoNumeroEmpresa,
                    Banco = registrosTransacao.CodigoBanco,
                    DataCredito = dataDoCredito.ConverteDataParaString("dd/MM/yyyy"),
                    OcorrenciaCodigo = registrosTransacao.CodigoOcorrencia,
                    ValorCredito = valorTotal,
                    Carteira = registrosTransacao.Carteira,
                    Agencia = registrosTransacao.Agencia,
                    DataOcorrencia = dataDaOcorrencia,
                    MotivosOcorrencia = motivosTransacoes,
                    NumeroControle = registrosTransacao.SeuNumero?.TrimStart('0').Trim(),
                    NumeroDocumento = registrosTransacao.SeuNumero,
                    ValorPago = registrosTransacao.ValorPago,
                    ValorMultaPaga = registrosTransacao.JurosMoraMulta,
                    ValorAbatimento = registrosTransacao.ValorAbatimento,
                    ValorIof = registrosTransacao.ValorDoIof,
                    ValorTaxaCobranca = registrosTransacao.TarifaDeCobranca,
                    ValorDesconto = registrosTransacao.Descontos,
                    Pagamento = pagamento
                };

                ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaCobranca);
            }
        }

        /// <summary>
        /// Realiza a leitura de uma lista de registros do Arquivo e converte em objetos do tipo <see cref="ContaCorrenteCobranca"/>.
        /// </summary>
        /// <param name="listaDeRegistrosDoArquivoDeExtrato"></param>
        /// <param name="progresso"></param>
        /// <returns></returns>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            // This fills the shared ContaCorrenteCobranca instance and returns that same instance,
            // so each call replaces the earlier events.
            PreencheListaDeRegistro(listaDeRegistrosDoArquivoDeExtrato, progresso);
            
            return ContaCorrenteCobranca;
        }
    }
}
