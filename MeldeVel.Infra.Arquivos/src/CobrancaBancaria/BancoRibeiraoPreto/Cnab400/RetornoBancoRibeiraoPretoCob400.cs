/*
 * Reads a bank return file in the CNAB 400 layout for bank code 741 and turns its lines into
 * collection occurrences on the inherited ContaCorrenteCobranca. A FileHelpers MultiRecordEngine
 * uses a selector that sorts each line into header, trailer or transaction by its leading
 * characters, and throws on any other line. The parsed records then go to
 * ConvertaListaDeRegistrosEmOcorrenciaCobranca. It clears and refills
 * ContaCorrenteCobranca.OcorrenciasCobranca from the transaction records, takes the file date and
 * bank from the header, and looks up occurrence and reason codes in the bank's occurrence table.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos.Ocorrencias;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoRibeiraoPreto.Cnab400.Registros.Retorno;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoRibeiraoPreto.Cnab400
{
    public class RetornoBancoRibeiraoPretoCob400 : BaseLeitorDeArquivosCobranca
    {
        public RetornoBancoRibeiraoPretoCob400()
        {
            // Ties this reader to the bank 741 CNAB 400 layout, with its portfolios, boleto format
            // and code tables.
            LayoutBancario = new RibeiraoPretoCob400Layout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // The selector may return only these three types; any other type would not be
            // recognized by the engine.
            return new MultiRecordEngine(new RecordTypeSelector(RecordSelector), new[] {
                typeof(RibeiraoPretoCob400HeaderRetorno),
                typeof(RibeiraoPretoCob400RegistroTransacaoRetorno),
                typeof(RibeiraoPretoCob400TrailerRetorno)
            });
        }

        /// <summary>
        /// Header and trailer are tested before transactions, and a line matching none of them
        /// throws, which stops the whole read at that line.
        /// </summary>
        private Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            if (ValidaHeadersTrailers(recordString, out Type type))
                return type;
            if (ValidaRegistros(recordString, out Type type1))
                return type1;

            throw new Exception($"Não foi possível identificar o registro do arquivo para a linha [{recordString}]");
        }

        private static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString))
            {
                type = typeof(RibeiraoPretoCob400HeaderRetorno);
                return true;
            }
            if (SeForTrailerDoArquivo(recordString))
            {
                type = typeof(RibeiraoPretoCob400TrailerRetorno);
                return true;
            }
            type = null;
            return false;
        }

        private static bool ValidaRegistros(string recordString, out Type type)
        {
            if (SeForRegistroTransacao(recordString))
            {
                type = typeof(RibeiraoPretoCob400RegistroTransacaoRetorno);
                return true;
            }
            type = null;
            return false;
        }

        /// <summary>
        /// A header starts with "0", the integer value of EnumTipoDeArquivo.Retorno and "RETORNO",
        /// and holds "741" at zero-based positions 76 to 78; Substring runs only after the prefix
        /// matches, and it throws on a matching line shorter than 79 characters.
        /// </summary>
        private static bool SeForHeaderDoArquivo(string recordString)
        {
            return recordString.StartsWith(
                    $"{"0"}{EnumTipoDeArquivo.Retorno.To<int>()}{"RETORNO"}")
                && recordString.Substring(76, 3).Equals("741") ;
        }

        private static bool SeForTrailerDoArquivo(string recordString)
        {
            // A trailer starts with "9" followed by the return type value, with "741" at
            // zero-based positions 4 to 6.
            return recordString.StartsWith($"{"9"}{EnumTipoDeArquivo.Retorno.To<int>()}")
                && recordString.Substring(4,3).Equals("741");
        }
        private static bool SeForRegistroTransacao(string recordString)
        {
            // A transaction line is any line starting with "101" or "102"; no bank code is checked
            // here.
            return recordString.StartsWith("101") || recordString.StartsWith("102");
        }
        private void PreencheListaDeRegistro(object[] listaDeRegistroDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            // Clearing first keeps occurrences from an earlier file out of this result when the
            // same instance reads again.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();

            // Only the first header is used; without one, the date, file name and bank on the
            // account stay as they were.
            var header = listaDeRegistroDoArquivoDeExtrato.Where(c => c.GetType() ==
                  typeof(RibeiraoPretoCob400HeaderRetorno)).Cast<RibeiraoPretoCob400HeaderRetorno>().FirstOrDefault();

            var listaDeTransacoesDoArquivo = listaDeRegistroDoArquivoDeExtrato.Where(c => c.GetType() ==
                  typeof(RibeiraoPretoCob400RegistroTransacaoRetorno)).Cast<RibeiraoPretoCob400RegistroTransacaoRetorno>().ToList();

            if (header != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = header.DataGravacao;
                // Reduces the stored name to its file name, without the directory.
                ContaCorrenteCobranca.NomeArquivo = System.IO.Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = header.CodigoBanco;
            }

            // The occurrence table is built once per file rather than once per record.
            var ocorrenciasBancarias = new TabelasDoBancoRibeiraoPreto400().OcorrenciaBancarias();

            int indice = 0;
            var quantidade = listaDeTransacoesDoArquivo.Count;
            foreach (var registrosTransacao in listaDeTransacoesDoArquivo)
            {
                indice++;

                // Progress is reported every 500 records, so 1200 records report only at 500 and
                // 1000; a null callback is skipped.
                if (indice % 500 == 0)
                {
                    var mensagem = string.Format("Realizando a leitura do arquivo, ocorrências lidas {0} de {1}", indice, quantidade);
                    progresso?.Invoke(indice, quantidade, mensagem);
                }

                // ErrosRetorno is read as two-character reason codes, so "0312" gives "03" and
                // "12".
                var motivosDaOcorrencia = registrosTransacao.ErrosRetorno.ListaDeStringsPorGroupDe(2);
                // An unknown occurrence code leaves ocorrencia null, and then each reason other
                // than "00" is kept with an empty description.
                var ocorrencia = ocorrenciasBancarias.FirstOrDefault(x => x.Codigo == registrosTransacao.CodigoOcorrencia);

                var listaDeMotivos = new List<MotivoOcorrencia>();
                foreach (var motivo in motivosDaOcorrencia)
                {
                    var motivoDaOcorrencia = ocorrencia?.Motivos.FirstOrDefault(m => m.Codigo == motivo);

                    // "00" is dropped only when this occurrence's table has no entry for it; a
                    // listed "00" is kept with its description.
                    if (motivoDaOcorrencia == null && motivo == "00") continue;

                    var motivoOcorrenciaCobranca = new MotivoOcorrencia()
                    {
                        Codigo = motivoDaOcorrencia?.Codigo ?? motivo,
                        Descricao = motivoDaOcorrencia?.Descricao ?? ""
                    };

                    listaDeMotivos.Add(motivoOcorrenciaCobranca);
                }

                var dataCredito = registrosTransacao.DataDoCredito;
                var dataOcorrencia =
                    registrosTransacao.DataDaOcorrencia.ConverteDataParaString("dd/MM/yyyy");

                // A record counts as a payment when it has a credit date and a positive paid
                // value.
                var pagamento = dataCredito != DateTime.MinValue && registrosTransacao.ValorPago > 0;

                // A record with a paid value but no credit date still counts as a payment when the
                // occurrence's status is Baixado, and the occurrence date stands in as the credit
                // date.
                if (!pagamento && ocorrencia?.StatusTitulo == StatusDeBoletoEnum.Baixado.To<int>() && registrosTransacao.ValorPago >0)
                {
                    dataCredito = registrosTransacao.DataDaOcorrencia;
                    pagamento = true;
                }

                // With nothing paid, the credit falls back to the title value: paid 0 and title
                // 150.00 give ValorCredito 150.00, while ValorPago stays 0.
                var valorPago = registrosTransacao.ValorPago>0  ? registrosTransacao.ValorPago : registrosTransacao.ValorDoTitulo;

                // NumeroControle is SeuNumero with leading zeros and outer spaces removed, so
                // "0000123 " becomes "123", while NumeroDocumento keeps the raw text.
                var ocorrenciaCobranca = new OcorrenciaCobranca
                {
                    NossoNumero = registrosTransacao.NossoNumeroEmpresa,
                    Banco = registrosTransacao.CodigoBanco,
                    DataCredito = dataCredito.ConverteDataParaString("dd/MM/yyyy"),
                    OcorrenciaCodigo = registrosTransacao.CodigoOcorrencia,
                    ValorCredito = valorPago,
                    Carteira =  registrosTransacao.Carteira,
                    Agencia = registrosTransacao.Agencia,
                    DataOcorrencia = dataOcorrencia,
                    MotivosOcorrencia = listaDeMotivos,
                    NumeroControle= registrosTransacao.SeuNumero?.TrimStart('0').Trim(),
                    NumeroDocumento= registrosTransacao.SeuNumero,
                    ValorPago = registrosTransacao.ValorPago,
                    ValorMultaPaga= registrosTransacao.JurosMoraMulta,
                    ValorAbatimento = registrosTransacao.ValorAbatimento,
                    ValorIof = registrosTransacao.ValorDoIof,
                    ValorTaxaCobranca = registrosTransacao.TarifaDeCobranca,
                    ValorDesconto = registrosTransacao.Descontos,
                    Pagamento= pagamento
                    
                };
                ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaCobranca);
            }
        }
        /// <summary>
        /// Returns the same inherited instance that PreencheListaDeRegistro filled in place.
        /// </summary>
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            PreencheListaDeRegistro(listaDeRegistrosDoArquivoDeExtrato, progresso);

            return ContaCorrenteCobranca;
        }
    }
}
