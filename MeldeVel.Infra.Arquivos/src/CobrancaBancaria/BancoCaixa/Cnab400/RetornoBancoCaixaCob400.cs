/*
 * Reads a bank collection return file in a 400-column layout with the FileHelpers multi-record
 * engine and turns its detail records into collection occurrences on the inherited
 * ContaCorrenteCobranca. The engine built here sends every line through RecordSelector, which
 * tries the header and trailer checks first, then the detail prefixes, and throws when none match.
 * After parsing, ConvertaListaDeRegistrosEmOcorrenciaCobranca clears the occurrence list and
 * copies header data onto the account. It then maps each detail to an OcorrenciaCobranca,
 * resolving codes against the bank's occurrence table and reporting progress every 500 details.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCaixa.Cnab400.Registros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCaixa.Cnab400.Registros.Retorno;
using MeldeVel.Infra.Tipos.Extensoes;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MeldeVel.Infra.Arquivos.Arquivos;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCaixa.Cnab400
{
    public class RetornoBancoCaixaCob400 : BaseLeitorDeArquivosCobranca
    {
        public RetornoBancoCaixaCob400()
        {
            LayoutBancario = new BancoCaixaCob400Layout();
        }
        
        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // RecordSelector may only return one of the three types registered here, because the
            // engine can build records of no other type.
            return new MultiRecordEngine(new RecordTypeSelector(RecordSelector), typeof(BancoCaixaCob400HeaderRetorno), typeof(BancoCaixaCob400Detalhe1Retorno), typeof(BancoCaixaCob400TrailerRetorno));
        }
        Type RecordSelector(MultiRecordEngine engine, string recordString)
        {
            Type type;
            // A line that matches no check reaches the exception with its text, so one
            // unrecognized line stops the whole read.
            if (ValidaHeadersTrailers(recordString, out type)) return type;
            if (ValidaDetalhes(recordString, out type)) return type;
            throw new Exception("Não foi possível identificar o registro do arquivo para a linha [" + recordString + "]");
        }
        static bool ValidaHeadersTrailers(string recordString, out Type type)
        {
            if (SeForHeaderDoArquivo(recordString)) {type = typeof (BancoCaixaCob400HeaderRetorno); return true;}
            if (SeForTrailerDoArquivo(recordString)) {type = typeof (BancoCaixaCob400TrailerRetorno); return true;}
            type = null;
            return false;
        }
        static bool ValidaDetalhes(string recordString, out Type type1)
        {
            if (SeForDetalhe1(recordString)) {type1 = typeof (BancoCaixaCob400Detalhe1Retorno); return true;}
            type1 = null;
            return false;
        }
        
        static bool SeForHeaderDoArquivo(string recordString)
        {
            // A header needs the record type "0", the integer value of EnumTipoDeArquivo.Retorno,
            // the literal "RETORNO", and "104" at zero-based offset 76. A line that has this
            // prefix but is shorter than 79 characters makes Substring throw instead of returning
            // false.
            return recordString.StartsWith(string.Format("{0}{1}{2}", ("0"), (EnumTipoDeArquivo.Retorno).To<int>(), "RETORNO")) && recordString.Substring(76, 3).Equals("104");
        }
        
        static bool SeForTrailerDoArquivo(string recordString)
        {
            // A trailer needs "9" plus the same integer value, and "104" at zero-based offset 4.
            return recordString.StartsWith(string.Format("{0}{1}", ("9"), (EnumTipoDeArquivo.Retorno).To<int>()))  && recordString.Substring(4, 3).Equals("104");
        }
        
        static bool SeForDetalhe1(string recordString)
        {
            // Details are recognized only by the prefixes "100", "101" and "102", so a line
            // starting "103" falls through to the exception.
            return recordString.StartsWith("100") || recordString.StartsWith("101") || recordString.StartsWith("102");
        }
        
        void PreencheListaDeRegistro(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            // Clearing first means a second call replaces the previous occurrences instead of
            // adding to them.
            ContaCorrenteCobranca.OcorrenciasCobranca.Clear();
            // The comparison is by exact type and only the first header is used. With no header,
            // the account's date, name and bank keep their earlier values.
            var header = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof (BancoCaixaCob400HeaderRetorno)).Cast<BancoCaixaCob400HeaderRetorno>().FirstOrDefault();
            var detalhes1 = listaDeRegistrosDoArquivoDeExtrato.Where(c => c.GetType() == typeof(BancoCaixaCob400Detalhe1Retorno)).Cast<BancoCaixaCob400Detalhe1Retorno>().ToList();
            if (header != null)
            {
                ContaCorrenteCobranca.DataDoArquivo = header.DataGeracao;
                // Only the file-name part of the stored name is kept, so "dir\arq.ret" becomes
                // "arq.ret".
                ContaCorrenteCobranca.NomeArquivo = Path.GetFileName(ContaCorrenteCobranca.NomeArquivo);
                ContaCorrenteCobranca.Banco = header.Banco;
            }

            var tabela = new TabelasDoBancoCaixaCnab400().OcorrenciaBancarias();
            var linhaAtual = 0;
            var totalLinhas = detalhes1.Count;
            foreach (var detalhe1Retorno in detalhes1)
            {
                linhaAtual++;
                // Progress is reported only at every 500th detail. With 1200 details it fires at
                // 500 and 1000, and there is no final call at 1200.
                if (linhaAtual % 500 == 0)
                {
                    var mensagem = string.Format("Realizando a leitura do arquivo, ocorrências lidas {0} de {1}", linhaAtual, totalLinhas);
                    progresso?.Invoke(linhaAtual, totalLinhas, mensagem);
                }
                var codigosMotivos = detalhe1Retorno.MotivoRejeicao.ListaDeStringsPorGroupDe(3);
                // With an unknown occurrence code this is null, so every motive is kept with its
                // raw code and an empty description.
                var ocorrenciaBancaria = tabela.FirstOrDefault(x => x.Codigo == detalhe1Retorno.CodigoOcorrencia);
                var listaMotivos = new List<MotivoOcorrencia>();
                foreach (var motivo in codigosMotivos)
                {
                    var motivoOcorrencia = ocorrenciaBancaria?.Motivos.FirstOrDefault(m => m.Codigo == motivo);
                    // Only a "00" code that the table does not define is dropped. Any other
                    // unknown code is still recorded with an empty description.
                    if (motivoOcorrencia == null && motivo == "00") continue;
                    var novoMotivo = new MotivoOcorrencia {Codigo = motivoOcorrencia?.Codigo ?? motivo, Descricao = motivoOcorrencia?.Descricao ?? ""};
                    listaMotivos.Add(novoMotivo);
                }
                var dt = detalhe1Retorno.DataDoCredito.ConverteStringParaData("ddMMyy");
                var dtO = detalhe1Retorno.DataOcorrencia.ConverteStringParaData("ddMMyy");
                // Pagamento is true only when the credit date converts to something other than
                // DateTime.MinValue and ValorPrincipal is positive. A credit date with a principal
                // of 0 gives false.
                var pagamento = dt != DateTime.MinValue && detalhe1Retorno.ValorPrincipal > 0;
                // ValorCredito takes ValorPrincipal while ValorPago takes ValorDoTitulo.
                // NumeroControle loses leading zeros and then surrounding whitespace, so "000123 "
                // becomes "123".
                var ocorrenciaCobranca = new OcorrenciaCobranca
                {
                    NossoNumero = detalhe1Retorno.NossoNumero,
                    Banco = detalhe1Retorno.CodigoDoBanco,
                    DataCredito = dt.ConverteDataParaString("dd/MM/yyyy"),
                    OcorrenciaCodigo = detalhe1Retorno.CodigoOcorrencia,
                    ValorCredito = detalhe1Retorno.ValorPrincipal,
                    Carteira = detalhe1Retorno.Carteira,
                    Agencia = detalhe1Retorno.Agencia,
                    DataOcorrencia = dtO.ConverteDataParaString("dd/MM/yyyy"),
                    MotivosOcorrencia = listaMotivos,
                    NumeroControle = detalhe1Retorno.SeuNumero?.TrimStart('0').Trim(),
                    NumeroDocumento = detalhe1Retorno.NumeroDocumento,
                    ValorPago = detalhe1Retorno.ValorDoTitulo,
                    ValorMultaPaga = detalhe1Retorno.ValorMulta,
                    ValorAbatimento = detalhe1Retorno.ValorAbatimento,
                    ValorJurosPago = detalhe1Retorno.ValorJuros,
                    ValorIof = detalhe1Retorno.ValorIof,
                    ValorTaxaCobranca = detalhe1Retorno.TarifaCobranca,
                    ValorDesconto = detalhe1Retorno.ValorDesconto,
                    Pagamento = pagamento
                };
                ContaCorrenteCobranca.OcorrenciasCobranca.Add(ocorrenciaCobranca);
            }
        }
        protected override ContaCorrenteCobranca ConvertaListaDeRegistrosEmOcorrenciaCobranca(object[] listaDeRegistrosDoArquivoDeExtrato, Action<int, int, string> progresso)
        {
            // The returned object is the same inherited instance that was just filled, so the next
            // call clears the list the caller holds.
            PreencheListaDeRegistro(listaDeRegistrosDoArquivoDeExtrato, progresso);
            return ContaCorrenteCobranca;
        }
    }
}
