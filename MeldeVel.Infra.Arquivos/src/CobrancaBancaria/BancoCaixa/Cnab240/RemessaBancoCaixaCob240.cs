/*
 * Builds the record list for a CNAB 240 collection remittance to Caixa Economica Federal and
 * registers the record types that the FileHelpers engine writes. CrieListaDeRegistros first
 * classifies the agreement code, then adds the file header, one batch header, the segments for
 * each collection document and, last, the batch and file trailers. The instance counters
 * SequencialRegistroArquivo, LoteDeRegistro and TotalRegistroLote are shared by every builder and
 * are never reset. A new instance is therefore needed for each file. The _ehConvenio7Posicoes flag
 * picks the agreement format and layout version in the headers and in segment P.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCaixa.Cnab240.Registros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Tipos;
using MeldeVel.Infra.Tipos.Extensoes;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoCaixa.Cnab240
{
    public class RemessaBancoCaixaCob240 : BaseGerarArquivoRemessaCobranca
    {
        /// <summary>
        /// Numbers the detail segments P, Q, R and Y3 in the order they are built, starting at 1.
        /// The file header and the batch header do not consume a number.
        /// </summary>
        private int SequencialRegistroArquivo { get; set; }
        /// <summary>
        /// Batch counter; ObterLoteDeServico pre-increments it, so the only batch in the file is
        /// "1".
        /// </summary>
        private int LoteDeRegistro { get; set; }
        /// <summary>
        /// Counts every record inside the batch, including its header and trailer, for
        /// QuantidadeRegistroLote in the batch trailer. Each builder increments it only when its
        /// record is actually produced.
        /// </summary>
        private int TotalRegistroLote { get; set; }

        /// <summary>
        /// Remittance action that means a new title entry. Segments R and Y3 are only produced for
        /// it, and it is also written as the batch service type.
        /// </summary>
        private const string AcaoRemessaEntradaTitulo = "01";

        public RemessaBancoCaixaCob240()
        {
            LayoutBancario = new BancoCaixaCob240Layout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Every object in the list from CrieListaDeRegistros must be an instance of one of
            // these types for the engine to write it.
            MultiRecordEngine engine = new MultiRecordEngine(typeof(BancoCaixaCob240Header),
                typeof(BancoCaixaCob240HeaderLote), typeof(BancoCaixaCob240SegmentoP),
                typeof(BancoCaixaCob240SegmentoQ), typeof(BancoCaixaCob240SegmentoR), typeof(BancoCaixaCob240SegmentoS1E2),
                typeof(BancoCaixaCob240SegmentoS3), typeof(BancoCaixaCob240SegmentoY1), typeof(BancoCaixaCob240SegmentoY3), typeof(BancoCaixaCob240SegmentoY52), typeof(BancoCaixaCob240SegmentoY53), typeof(BancoCaixaCob240TrailerLote), typeof(BancoCaixaCob240Trailer));
            return engine;
        }

        protected override IEnumerable CrieListaDeRegistros()
        {
            List<object> listaDeRegistros = new List<object>();

            // Must run before any header or segment is built, because all of them read
            // _ehConvenio7Posicoes.
            AtualizaTipoConvenio();

            AdicioneHeader(listaDeRegistros);

            AdicioneRegistros(listaDeRegistros);

            // Runs last because the trailers count and sum the records already in the list.
            AdicioneTrailler(listaDeRegistros);

            return listaDeRegistros;
        }

        private void AtualizaTipoConvenio()
        {
            // Codes of up to six digits use the padded six-position format. Anything above this
            // limit, e.g. 1234567, switches to the seven-position layout.
            int limite = 999999;
            // Convert.ToInt32 throws on text that is not numeric after cleanup or does not fit in
            // an int, which aborts the whole file.
            var codigoConvenio = Convert.ToInt32(ContaCorrenteCobranca.CodigoConvenio.RemovaEspacos().RemovaSimbolos());

            _ehConvenio7Posicoes = codigoConvenio > limite;
        }

        private void AdicioneHeader(List<object> listaDeRegistros)
        {
            BancoCaixaCob240Header header = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(header);
        }

        private void AdicioneRegistros(List<object> listaDeRegistros)
        {
            // A single batch holds all documents, so every segment copies this header's
            // LoteDeServico.
            BancoCaixaCob240HeaderLote headerLote = ObterHeaderLote();
            listaDeRegistros.Add(headerLote);

            // For each document, P and Q are always emitted in that order. R and Y3 follow only
            // for new entries, and only when their builders return a record.
            foreach (DocumentoCobranca documentoCobranca in this.ContaCorrenteCobranca.DocumentosCobranca)
            {
                var registroSegmentoP = ObterSegmentoP(documentoCobranca);
                registroSegmentoP.LoteDeServico = headerLote.LoteDeServico;
                listaDeRegistros.Add(registroSegmentoP);

                var segmentoQ = ObterSegmentoQ(documentoCobranca);
                segmentoQ.LoteDeServico = headerLote.LoteDeServico;
                listaDeRegistros.Add(segmentoQ);

                if (ContaCorrenteCobranca.AcaoRemessa != AcaoRemessaEntradaTitulo) continue;

                var segmentoR = ObterSegmentoR(documentoCobranca, headerLote.LoteDeServico);

                if(segmentoR != null)
                    listaDeRegistros.Add(segmentoR);

                var segmentoY3 = ObterSegmentoY3(documentoCobranca, headerLote.LoteDeServico);

                if(segmentoY3 != null)
                    listaDeRegistros.Add(segmentoY3);

              
            }
        }

        private BancoCaixaCob240SegmentoY3 ObterSegmentoY3(DocumentoCobranca documento,
            string loteServico)
        {
            // Y3 carries the payer's email. It is skipped unless the bank is asked to send the
            // slip by email and an address exists.
            if (!documento.BancoEnviaBoletoPorEmail)
                return null;

            if (string.IsNullOrEmpty(documento.Sacado.EnderecoDeEmail))
                return null;

            // Counted only after both checks pass, so skipped documents do not inflate the batch
            // total.
            TotalRegistroLote++;

            var registro = new BancoCaixaCob240SegmentoY3
            {
                Banco = ContaCorrenteCobranca.Banco,
                LoteDeServico = loteServico,
                CodigoMovimentoRemessa = ContaCorrenteCobranca.AcaoRemessa,
                CodigoRegistroOpcional = "03",
                SequencialRegistroLote = ObterSequencialRegistroNoArquivo().To<string>(),
                Email = documento.Sacado.EnderecoDeEmail
            };

            return registro;
        }
        private BancoCaixaCob240SegmentoR ObterSegmentoR(DocumentoCobranca documento, string loteServico)
        {
            // Only fine and discount messages aimed at the remittance, alone or together with the
            // slip, feed segment R.
            List<TipoMensagemEnum> tiposDeMensagens = new List<TipoMensagemEnum>() {TipoMensagemEnum.Multa,TipoMensagemEnum.Desconto};
            List<DestinoMensagenEnum> destinoMensagenm = new List<DestinoMensagenEnum>() {DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa};

            var mensagensSegmento = documento.Mensagens.Where(x =>
                tiposDeMensagens.Contains(x.TipoEnum) && destinoMensagenm.Contains(x.DestinoEnum)).ToList();

            // With no qualifying message, no R record is produced and neither counter advances.
            if (mensagensSegmento.Count() == 0m)
                return null;
            
            // Discount 1 goes to segment P (PreencherDesconto1), so only codes above 1 are kept
            // here. Codes 2 and 3 are placed in their own R fields below.
            var descontosDois = mensagensSegmento
                .Where(x => x.TipoEnum == TipoMensagemEnum.Desconto && x.Codigo > 1)
                .OrderBy(x => x.Codigo)
                .ToList();

            var mensagemMulta = mensagensSegmento
                .FirstOrDefault(m => m.TipoEnum == TipoMensagemEnum.Multa);

            // A fine of exactly zero combined with no second or third discount needs no R record.
            if (descontosDois.Any() == false && mensagemMulta?.Valor == 0m)
                return null;

            // Incremented before the record is built so it matches SequencialRegistroLote being
            // drawn in the initializer.
            TotalRegistroLote++;

            BancoCaixaCob240SegmentoR registro = new BancoCaixaCob240SegmentoR
            {
                Banco = ContaCorrenteCobranca.Banco,
                LoteDeServico = loteServico,
                SequencialRegistroLote = ObterSequencialRegistroNoArquivo().To<string>(),
                CodigoMovimentoRemessa = ContaCorrenteCobranca.AcaoRemessa,
            };

            var mensagemDescontoDois = descontosDois?.FirstOrDefault(x => x.Codigo == 2);

            if ((mensagemDescontoDois?.Codigo ?? 0) > 0)
            {
                //desconto 02
                registro.CodigoDesconto2 = mensagemDescontoDois?.CodigoInstrucao;
                registro.ValorDesconto2 = mensagemDescontoDois?.Valor ?? 0;
                registro.DataDesconto2 = mensagemDescontoDois?.Data.ToString("ddMMyyyy");
            }

            //desconto 03
            var mensagemDescontoTres = descontosDois?.FirstOrDefault(x => x.Codigo == 3);

            // Without a code-3 discount, the Desconto3 fields keep their defaults.
            if ((mensagemDescontoTres?.Codigo ?? 0) > 0)
            {
                registro.CodigoDesconto3 = mensagemDescontoTres?.CodigoInstrucao;
                registro.ValorDesconto3 = mensagemDescontoTres?.Valor ?? 0;
                registro.DataDesconto3 = mensagemDescontoTres?.Data.ToString("ddMMyyyy");
            }

            // With no fine or a non-positive fine, the record is returned carrying only the
            // discount fields.
            if ((mensagemMulta?.Valor ?? 0) <= 0)
                return registro;

            //multa
            registro.CodigoMulta = mensagemMulta.CodigoInstrucao;
            registro.DataMulta = mensagemMulta.Data.ToString("ddMMyyyy");


            // The instruction code chooses the source: the percentage when it equals the
            // Percentual multa enum as text, otherwise the amount. N2 fixes two decimals, and the
            // comma and dot are passed to RemoveCharacter, so 2.5 shown as "2.50" becomes "250".
            registro.ValorMulta = mensagemMulta.CodigoInstrucao == TipoMultaEnum.Percentual.To<int>().ToString() ?
                    mensagemMulta.Percentual.ToString("N2").RemoveCharacter(",.", "") :
                    mensagemMulta.Valor.ToString("N2").RemoveCharacter(",.", "");

            return registro;
        }

        private BancoCaixaCob240HeaderLote ObterHeaderLote()
        {
            // Starts with the six-position agreement format and layout "060". These are replaced
            // below when the agreement has seven positions.
            var headerLote = new BancoCaixaCob240HeaderLote
            {
                Banco = ContaCorrenteCobranca.Banco,
                Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0],
                AgenciaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaAgencia.NoSimbols(),
                CodigoConvenio = ObterConvenio6Posicoes(),
                CodigoConvenio2 = ObterConvenio6Posicoes(),
                DataGeracao = DateTime.Now.Date,
                LayoutLote = "060",
                TipoOperacao = "R",
                TipoServico = AcaoRemessaEntradaTitulo,
                LoteDeServico = ObterLoteDeServico().ToString(),
                NomeDaEmpresa = ContaCorrenteCobranca.Cedente.Nome,
                TipoInscricao = ObterTipoDeInscricao(ContaCorrenteCobranca.Cedente.TipoDeInscricao),
                NumeroInscricao = ContaCorrenteCobranca.Cedente.CnpjCpf.RemovaSimbolos().RemovaEspacos(),
                NumeroRemessa = ContaCorrenteCobranca.NumeroRemessa.To<string>()
            };
            
            // The batch header is the first record counted in the batch total.
            TotalRegistroLote++;

            if (!_ehConvenio7Posicoes)
                return headerLote;

            // In the seven-position format, the full cleaned code goes in the first field, the
            // second field is emptied and the batch layout becomes "067".
            headerLote.CodigoConvenio = ContaCorrenteCobranca.CodigoConvenio?.RemovaSimbolos().RemovaEspacos();
            headerLote.CodigoConvenio2 = string.Empty;
            headerLote.LayoutLote = "067";

            return headerLote;
        }

        private BancoCaixaCob240SegmentoP ObterSegmentoP(DocumentoCobranca documento)
        {
            // The first P of the file receives sequence 1, because the headers do not draw from
            // the shared counter.
            TotalRegistroLote++;

            var registroSegmentoP = new BancoCaixaCob240SegmentoP
            {
                Banco = ContaCorrenteCobranca.Banco,
                Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0],
                AgenciaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaAgencia.NoSimbols(),
                CodigoConvenio = ObterConvenio6Posicoes(),
                CodigoCarteira = ContaCorrenteCobranca.Carteira.Codigo.TrimStart('0'),
                DataVencimento = documento.DataVencimento.To<DateTime>(),
                Aceito = documento.Aceito,
                CodigoMovimentoRemessa = ContaCorrenteCobranca.AcaoRemessa,
                NumeroDocumento = documento.NumeroDocumento.RemoveCharacter("_", ""),
                UsoDaEmpresa = documento.NumeroControle,
                DataEmissao = documento.DataDocumento,
                ValorDoTitulo = documento.ValorDocumento,
                CodigoMoeda = 9.ToString(),
                SequencialRegistroLote = ObterSequencialRegistroNoArquivo().To<string>(),
                EmissaoBoleto = documento.BancoEmiteBoleto ? "1" : "2",
                DistribuicaoBoleto = ObterTipoDeDistribuicaoBoleto(documento),
                EspecieTitulo = documento.TipoDocumento,
                FormaDeCadastramento = "1",
                TipoDocumento = "2",
                ValorAbatimento = documento.ValorAbatimento
            };

            if (_ehConvenio7Posicoes)
            {
                registroSegmentoP.CodigoConvenio = ContaCorrenteCobranca.CodigoConvenio?.RemovaSimbolos().RemovaEspacos();
            }

            PreencherNossoNumero(documento, registroSegmentoP);

            // Days for write-off or return are written as three digits, e.g. 5 becomes "005". They
            // are set only when a write-off code is present.
            if (documento.CodigoBaixaDevolucao > 0)
            {
                registroSegmentoP.DiasParaBaixaDevolucao = documento.DiasParaBaixaDevolucao.ToString("000");
            }

            // When the document has no positive write-off code, "2" is written instead.
            registroSegmentoP.CodigoBaixaDevolucao = documento.CodigoBaixaDevolucao > 0 ?
                documento.CodigoBaixaDevolucao.ToString() : "2";

            // These helpers fill discount 1, interest and protest from the document messages. Each
            // one only writes its own fields, so their order does not matter.
            PreencherDesconto1(documento, registroSegmentoP);

            PreencherJuros(documento, registroSegmentoP);

            PreencherProtesto(documento, registroSegmentoP);
            
            // Only when the flag is set is the collecting agency split on "-"; a value without a
            // dash leaves the digit unset.
            if (!documento.CendenteDifBoleto)
                return registroSegmentoP;

            registroSegmentoP.AgenciaCobranca = documento.AgenciaCedente?.Split('-')[0];
            registroSegmentoP.AgenciaCobrancaDac = documento.AgenciaCedente?.Split('-').ElementAtOrDefault(1);
            
            return registroSegmentoP;
        }

        private string ObterTipoDeDistribuicaoBoleto(DocumentoCobranca documento)
        {
            // Both bank-sends options map to "1", and both email options map to "3". Company-sends
            // and any other value map to "0".
            switch (documento.TipoEmissaoDistribuicaoTituloEnum)
            {
                case TipoEmissaoDistribuicaoTituloGenericoEnum.BancoEmiteEnvia:
                case TipoEmissaoDistribuicaoTituloGenericoEnum.EmpresaEmiteBancoEnvia:
                    return "1";
                case TipoEmissaoDistribuicaoTituloGenericoEnum.BancoEmiteEnviaEmail:
                case TipoEmissaoDistribuicaoTituloGenericoEnum.EmpresaEmiteBancoEnviaEmail:
                    return "3";
                case TipoEmissaoDistribuicaoTituloGenericoEnum.EmpresaEmiteEnvia:
                    return "0";
                default:
                    return "0";
            }
        }

        private void PreencherNossoNumero(DocumentoCobranca documento, BancoCaixaCob240SegmentoP segmentoP)
        {
            if ((documento.BancoEmiteBoleto || documento.BancoGeraNossoNumero) && ContaCorrenteCobranca.AcaoRemessa == AcaoRemessaEntradaTitulo)
            {
                segmentoP.NossoNumero = 0.ToString();
            }

            segmentoP.NossoNumero = documento.NossoNumero.RemovaSimbolos();
        }
       
        /// <summary>
        /// Only the discount message with Codigo 1 is used here. FirstOrDefault takes the first
        /// match if several exist.
        /// </summary>
        private static void PreencherDesconto1(DocumentoCobranca documento, BancoCaixaCob240SegmentoP segmentoP)
        {
            List<DestinoMensagenEnum> destinoMensagem 
                = new List<DestinoMensagenEnum>() { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };

            var mensagem = documento.Mensagens.FirstOrDefault(d =>
                d.TipoEnum == TipoMensagemEnum.Desconto
                && destinoMensagem.Contains(d.DestinoEnum) && d.Codigo == 1);

            // With no such message, the Desconto1 fields keep their defaults.
            if (mensagem == null) return;

            segmentoP.CodigoDesconto1 = mensagem.CodigoInstrucao;
            segmentoP.DataDesconto1 = mensagem.Data.ToString("ddMMyyyy");
            segmentoP.ValorDesconto1 = mensagem.Valor;
        }

        private static void PreencherProtesto(DocumentoCobranca documento, BancoCaixaCob240SegmentoP segmentoP)
        {

            // A protest message triggers protest on calendar days for the number of days in
            // DiasAplicar. Without one, the no-protest code is written.
            List<DestinoMensagenEnum> destinoMensagenm = new List<DestinoMensagenEnum>() { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };

            var mensagemProtesto = documento.Mensagens
                .FirstOrDefault(d => d.TipoEnum == TipoMensagemEnum.Protesto && destinoMensagenm.Contains(d.DestinoEnum));

            if (mensagemProtesto != null)
            {
                segmentoP.CodigoProtesto = ((int)TipoInstrucaoProtestoEnum.ProtestarDiasCorridos).To<int>()
                    .ToString();
                segmentoP.DiasProtesto = mensagemProtesto.DiasAplicar.To<string>();
            }
            else
            {
                segmentoP.CodigoProtesto = ((int)TipoInstrucaoProtestoEnum.NaoProtestar).To<int>().ToString();
            }
        }

        /// <summary>
        /// The interest code chooses the value: the amount when it equals the ValorPorDia enum as
        /// text, otherwise the percentage. Without an interest message, code "3" is written with no
        /// date or rate.
        /// </summary>
        private static void PreencherJuros(DocumentoCobranca documento, BancoCaixaCob240SegmentoP segmentoP)
        {
            List<DestinoMensagenEnum> destinoMensagenm = new List<DestinoMensagenEnum>() { DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa };

          
            var mensagemJuros = documento.Mensagens.FirstOrDefault(d =>
                d.TipoEnum == TipoMensagemEnum.Juros && destinoMensagenm.Contains(d.DestinoEnum));

            if (mensagemJuros != null)
            {
                segmentoP.CodigoJuros = mensagemJuros.CodigoInstrucao;
                segmentoP.DataJuros = mensagemJuros.Data.ToString("ddMMyyyy");
                var jurosPorAtraso = (mensagemJuros.CodigoInstrucao == ((int)TipoJurosPorAtrasoEnum.ValorPorDia).To<int>().ToString()) ? mensagemJuros.Valor : mensagemJuros.Percentual;
                segmentoP.JurosDia = jurosPorAtraso;
            }
            else
            {
                segmentoP.CodigoJuros = "3";
            }
        }

        private BancoCaixaCob240SegmentoQ ObterSegmentoQ(DocumentoCobranca documento)
        {
            // Counted together with P, so each document adds at least two records to the batch.
            TotalRegistroLote++;

            var registro = new BancoCaixaCob240SegmentoQ
            {
                Banco = ContaCorrenteCobranca.Banco,
                TipoInscricaoSacado = ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao),
                InscricaoSacado = documento.Sacado.CnpjCpf.RemovaSimbolos(),
                NomeDoSacado = documento.Sacado.Nome.ToUpper().RemoverAcentos(),
                EnderecoDoSacado = ObterEnderecoCompletoDoSacado(documento),
                BairroSacado = documento.Sacado.BairroDoFavorecido.ToUpper().RemoverAcentos(),
                CepSacado = documento.Sacado.Cep.RemovaSimbolos(),
                CidadeSacado = documento.Sacado.Cidade.ToUpper().RemoverAcentos(),
                UfSacado = documento.Sacado.Uf.ToUpper(),
                CodigoMovimentoRemessa = ContaCorrenteCobranca.AcaoRemessa,
                TipoInscricaoSacador = ObterTipoDeInscricaoSacador(documento),
                InscricaoSacador = documento.SacadorAvalista.CnpjCpf.RemovaSimbolos(),
                NomeDoSacador = documento.SacadorAvalista.Nome,
                SequencialRegistroLote = ObterSequencialRegistroNoArquivo().To<string>()
            };

            return registro;
        }

        private static string ObterEnderecoCompletoDoSacado(DocumentoCobranca documento)
        {
            // Null parts become empty in string.Concat, and the outer Trim drops trailing spaces.
            // For example, "RUA", "A", "10" and a null complement give "RUA A, 10 -".
            var enderecoSacado = string.Concat(new[]
            {
                documento.Sacado.TipoDeEndereco?.NoAccents(), " ", documento.Sacado?.Endereco?.NoAccents(),
                ", ", documento.Sacado.NumeroDoEndereco?.NoAccents(), " - ", documento.Sacado.ComplementoDoEndereco?.NoAccents()
            }).Trim();

            enderecoSacado = enderecoSacado.TrimStart();

            return enderecoSacado;
        }

        private string ObterTipoDeInscricaoSacador(DocumentoCobranca documento)
        {
            // Returns an empty string when the guarantor has no CPF/CNPJ, rather than the "0" of
            // the default mapping.
            return !string.IsNullOrEmpty(documento.SacadorAvalista.CnpjCpf)
                        ? ObterTipoDeInscricao(documento.SacadorAvalista.TipoDeInscricao)
                        : "";
        }

        private int ObterLoteDeServico()
        {
            return ++LoteDeRegistro;
        }

        private void AdicioneTrailler(List<object> listaDeRegistros)
        {
            // The batch trailer is built and added first, so the file trailer count below includes
            // it.
            BancoCaixaCob240TrailerLote trailerDoLote = ObterTrailerDoLote(listaDeRegistros);
            listaDeRegistros.Add(trailerDoLote);

            BancoCaixaCob240Trailer trailer = ObterTrailer(listaDeRegistros);
            listaDeRegistros.Add(trailer);
        }

        private BancoCaixaCob240Trailer ObterTrailer(List<object> listaDeRegistros)
        {
            // Only the exact header-lote type is counted. Because AdicioneRegistros adds one batch
            // header, this is 1.
            var quantidadeLote = listaDeRegistros.Where(x => x.GetType() == typeof(BancoCaixaCob240HeaderLote)).Cast<BancoCaixaCob240HeaderLote>().Count();
            // The +1 counts the file trailer, which is not yet in the list. For example, header,
            // batch header, two P, two Q and batch trailer make 7, so "8" is written.
            var quantidadeRegistros = listaDeRegistros.Count + 1;

            var trailer = new BancoCaixaCob240Trailer
            {
                Banco = ContaCorrenteCobranca.Banco,
                QuantidadeLote = quantidadeLote.To<string>(),
                QuantidadeRegistro = quantidadeRegistros.To<string>()
            };

            return trailer;
        }

        private BancoCaixaCob240TrailerLote ObterTrailerDoLote(List<object> listaDeRegistros)
        {
            // Counts the batch trailer itself before TotalRegistroLote is written. For two
            // documents with only P and Q, the total is 1 + 4 + 1 = 6.
            TotalRegistroLote++;

            var headerLote = (BancoCaixaCob240HeaderLote)listaDeRegistros
                .FirstOrDefault(x => x.GetType() == typeof(BancoCaixaCob240HeaderLote));

            // Each document produces exactly one P, so the P count is the title count, and their
            // ValorDoTitulo values sum to the batch amount.
            var quantidadeDocumentos = listaDeRegistros.Count(x => x.GetType() == typeof(BancoCaixaCob240SegmentoP));

            var listaSegmentosP = listaDeRegistros
                .Where(x => x.GetType() == typeof(BancoCaixaCob240SegmentoP))
                .Cast<BancoCaixaCob240SegmentoP>();

            var totalValorDocumentos = listaSegmentosP
                .Sum(x => x.ValorDoTitulo);

            var trailer = new BancoCaixaCob240TrailerLote
            {
                Banco = ContaCorrenteCobranca.Banco,
                LoteDeServico = headerLote?.LoteDeServico,
                QuantidadeRegistroLote = TotalRegistroLote.ToString(),
                QuantidadeTituloCobrancaSimples = quantidadeDocumentos.ToString(),
                ValorTituloCobrancaSimples = totalValorDocumentos
            };

            return trailer;
        }

        private BancoCaixaCob240Header ObterRegistroHeaderArquivo()
        {
            // Starts with the six-position agreement format and file layout "101". The code
            // replaces both when the agreement has seven positions.
            var header = new BancoCaixaCob240Header
            {
                Banco = ContaCorrenteCobranca.Banco,
                Agencia = ContaCorrenteCobranca.ContaCedente.NumeroDaAgencia.Split('-')[0],
                AgenciaDigito = ContaCorrenteCobranca.ContaCedente.DigitoVerificadorDaAgencia.NoSimbols(),
                TipoInscricao = ObterTipoDeInscricao(ContaCorrenteCobranca.Cedente.TipoDeInscricao),
                NumeroInscricao = ContaCorrenteCobranca.Cedente.CnpjCpf.RemovaSimbolos().RemovaEspacos(),
                CodigoRemessaRetorno = EnumTipoDeArquivo.Remessa.To<int>(),
                DataGeracao = DateTime.Today,
                HoraGeracao = DateTime.Now.ToString("HHmmss"),
                NomeDaEmpresa = ContaCorrenteCobranca.Cedente.Nome.RemoverAcentos(),
                NomeDoBanco = "CAIXA ECONOMICA FEDERAL",
                SequencialArquivo = ContaCorrenteCobranca.NumeroRemessa.ToString(),
                LayoutArquivo = "101",
                UsoDaEmpresa = "P",
                CodigoConvenio = ObterConvenio6Posicoes()
            };

            if (!_ehConvenio7Posicoes)
                return header;

            header.CodigoConvenio = ContaCorrenteCobranca.CodigoConvenio?.RemovaSimbolos().RemovaEspacos();
            header.LayoutArquivo = "107";

            return header;
        }

        private string ObterConvenio6Posicoes(bool convenio6Left = true)
        {
            // Leading zeros are removed and the code is padded back to six digits, then "0" is
            // appended. For example, "012345" gives "12345", then "012345", then "0123450". Every
            // caller uses the default argument, so the suffix is always added.
            var convenio = ContaCorrenteCobranca.CodigoConvenio?
                .RemovaSimbolos()
                .RemovaEspacos()
                .TrimStart('0')
                .PadLeft(6, '0');

            return convenio + (convenio6Left ? "0" : "");
        }

        private int ObterSequencialRegistroNoArquivo()
        {
            // Pre-increment, so the first value is 1. Each segment builder calls this once, in the
            // same step where it counts itself in TotalRegistroLote.
            return ++SequencialRegistroArquivo;
        }

        /// <summary>
        /// True when the numeric agreement code exceeds 999999. It is set by AtualizaTipoConvenio
        /// and read by the file header, the batch header and segment P.
        /// </summary>
        private bool _ehConvenio7Posicoes;
        private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
        {
            // Maps CNPJ to "2", CPF to "1" and others to "9". Any unmapped value becomes "0".
            switch (cendenteTipoDeInscricao)
            {
                case EnumTipoDeInscricaoGenerico.Cnpj:
                    return "2";
                case EnumTipoDeInscricaoGenerico.Cpf:
                    return "1";
                case EnumTipoDeInscricaoGenerico.Outros:
                    return "9";
                default:
                    return "0";
            }
        }
    }
}
