/*
 * Builds the ordered list of CNAB 240 remittance records for a collection account and its
 * documents, using the record types registered in CrieEngineDeGeracaoDoArquivo.
 * CrieListaDeRegistros emits a file header and one batch header. For each document it then adds
 * segments P and Q, an optional R for extra discounts and a fine, and an optional Y52 for
 * invoices. It closes with a batch trailer and a file trailer. Three instance counters are shared
 * by the builders: the batch number, the record sequence stamped on each segment, and the batch
 * record total. The trailers are computed from the finished list and those counters, so they must
 * come last.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Arquivos;
using MeldeVel.Infra.Arquivos.Bancos;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoIndustrial.Cnab240.Registros;
using MeldeVel.Infra.Arquivos.CobrancaBancaria.Enums;
using MeldeVel.Infra.Tipos.Extensoes;
using MeldeVel.Infra.Arquivos.CobrancaBancaria;
using System.Linq.Expressions;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoIndustrial.Cnab240
{
    public class RemessaBancoIndustrialCob240 : BaseGerarArquivoRemessaCobranca
    {
        /// <summary>
        /// Sequence stamped into SequencialRegistroLote of every P, Q, R and Y52, in creation
        /// order: document one gets P=1 and Q=2, plus R=3 if it has one. It is never reset, so a
        /// second CrieListaDeRegistros call on the same instance continues the numbering.
        /// </summary>
        private int SequencialRegistroArquivo {get;set;}
        /// <summary>
        /// Batch counter advanced only by ObterLoteDeServico, so the single batch header built per
        /// call gets "1" on a fresh instance.
        /// </summary>
        private int LoteDeRegistro {get;set;}
        /// <summary>
        /// Records in the batch, counting the batch header, every P, Q, R and Y52, and the batch
        /// trailer. Each builder increments it when it decides to emit its record.
        /// </summary>
        private int TotalRegistroLote {get;set;}

        public RemessaBancoIndustrialCob240() : base()
        {
            // Layout object that the base class uses for this bank's remittance.
            LayoutBancario = new BancoIndustrialCob240Layout();
        }

        protected override MultiRecordEngine CrieEngineDeGeracaoDoArquivo()
        {
            // Every record type placed in the list must be one of these types.
            return new MultiRecordEngine(typeof(BancoIndustrialCob240Header),
                typeof(BancoIndustrialCob240HeaderLote),
                typeof(BancoIndustrialCob240SegmentoP),
                typeof(BancoIndustrialCob240SegmentoQ),
                typeof(BancoIndustrialCob240SegmentoR),
                typeof(BancoIndustrialCob240SegmentoY),
                typeof(BancoIndustrialCob240SegmentoY52),
                typeof(BancoIndustrialCob240TrailerLote),
                typeof(BancoIndustrialCob240Trailer));
        }

        protected override IEnumerable CrieListaDeRegistros()
        {
            var listaDeRegistros = new List<dynamic>();
            // Falls back to the cedente account's bank code when Banco is unset. Segments R and
            // Y52 read Banco from here, while the other records hard-code "604".
            ContaCorrenteCobranca.Banco = ContaCorrenteCobranca.Banco ?? ContaCorrenteCobranca.ContaCedente.CodigoDoBanco;

            // The order matters: the trailers scan the records already in the list and read
            // TotalRegistroLote, so they must be built after all the other records.
            AdicioneHeader(listaDeRegistros);
            AdicioneRegistros(listaDeRegistros);
            AdicioneTrailler(listaDeRegistros);

            return listaDeRegistros;
        }

        private void AdicioneHeader(List<dynamic> listaDeRegistros)
        {
            var header = ObterRegistroHeaderArquivo();
            listaDeRegistros.Add(header);
        }

        private void AdicioneRegistros(List<dynamic> listaDeRegistros)
        {
            // Only one batch is produced, and every document's segments carry its LoteDeServico.
            var headerLote = ObterHeaderLote();
            listaDeRegistros.Add(headerLote);
            foreach( var documento in ContaCorrenteCobranca.DocumentosCobranca)
            {
                var segmentoP = ObterSegmentoP(documento, headerLote.LoteDeServico);
                segmentoP.LoteDeServico = headerLote.LoteDeServico;
                listaDeRegistros.Add(segmentoP);
                
                var segmentoQ = ObterSegmentoQ(documento, headerLote.LoteDeServico);
                segmentoQ.LoteDeServico = headerLote.LoteDeServico;
                listaDeRegistros.Add(segmentoQ);
                
                // R and Y52 return null when the document has nothing for them, and nothing is
                // added in that case.
                var segmentoR = ObterSegmentoR(documento, headerLote.LoteDeServico);
                if(segmentoR != null) {
                    listaDeRegistros.Add(segmentoR);
                }

                var segmentoY52 = ObterSegmentoY52(documento, headerLote.LoteDeServico);
                if (segmentoY52 != null)
                {
                    listaDeRegistros.Add(segmentoY52);
                }
            }
        }

        private BancoIndustrialCob240SegmentoY52 ObterSegmentoY52(DocumentoCobranca documento, string loteServico)
        {
            // With no invoices, no Y52 is emitted and neither counter moves.
            if (!documento.NotasFiscais.Any())
                return null;

            // Counted only after the empty case is ruled out, so the batch total matches the
            // records actually emitted.
            TotalRegistroLote++;
            // At most two invoices are carried, and any third or later invoice is ignored.
            var notaFiscal1 = documento.NotasFiscais.FirstOrDefault();
            var notaFiscal2 = documento.NotasFiscais.Skip(1).FirstOrDefault();

            var segmentoY52 = new BancoIndustrialCob240SegmentoY52()
            {
                Banco = ContaCorrenteCobranca.Banco,
                LoteDeServico = loteServico,
                CodigoMovimentoRemessa = ContaCorrenteCobranca.AcaoRemessa,
                CodigoRegistroOpcional = "52",
                SequencialRegistroLote = ObterSequencialRegistroNoArquivo().To<string>()
            };

            // Each invoice slot is filled only when its number is non-empty. A record can
            // therefore have slot 2 filled while slot 1 is left blank.
            if (!string.IsNullOrEmpty(notaFiscal1?.Numero))
            {
                segmentoY52.NotaFiscal1 = notaFiscal1.Numero;
                segmentoY52.DataNotaFiscal1 = notaFiscal1.DataEmissao.ToString("ddMMyyyy");
                segmentoY52.ChaveNotaFiscal1 = notaFiscal1.Chave;
            }

            if (string.IsNullOrEmpty(notaFiscal2?.Numero))
                return segmentoY52;

            segmentoY52.NotaFiscal2 = notaFiscal2.Numero;
            segmentoY52.DataNotaFiscal2 = notaFiscal2.DataEmissao.ToString("ddMMyyyy");
            segmentoY52.ChaveNotaFiscal2 = notaFiscal2.Chave;
            return segmentoY52;
        }

        private BancoIndustrialCob240SegmentoR ObterSegmentoR(DocumentoCobranca documento, string loteServico)
        {
            // Only messages meant for the remittance are used, whether remittance only or both
            // boleto and remittance. The same filter appears in the P fillers.
            var destino = new List<DestinoMensagenEnum>
                {DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa};
            // Skip(1) runs before OrderBy. It drops the first matching discount in source order,
            // which PreencherDesconto1 already put on segment P, and the rest are then sorted by
            // Codigo. With discounts A, B and C in that order, B and C become discounts 2 and 3 by
            // code, and any fourth is ignored.
            var mensagensDesconto =
                documento.Mensagens.Where(x => x.TipoEnum == TipoMensagemEnum.Desconto && destino.Contains(x.DestinoEnum)).Skip(1).OrderBy(x => x.Codigo).ToList();
            var mensagemMulta = documento.Mensagens
                .FirstOrDefault(x => x.TipoEnum == TipoMensagemEnum.Multa && destino.Contains(x.DestinoEnum));

            // R is emitted only when there is a fine or at least one discount beyond the first.
            if (mensagemMulta == null && !mensagensDesconto.Any())
                return null;

            TotalRegistroLote++;

            var segmentoR = new BancoIndustrialCob240SegmentoR()
            {
                Banco = ContaCorrenteCobranca.Banco,
                LoteDeServico = loteServico,
                SequencialRegistroLote = ObterSequencialRegistroNoArquivo().To<string>(),
                AcaoRemessa = ContaCorrenteCobranca.AcaoRemessa
            };

            var mensagemDesconto1 = mensagensDesconto.FirstOrDefault();
            if (mensagemDesconto1 != null)
            {
                segmentoR.CodigoDesconto2 = mensagemDesconto1.CodigoInstrucao;
                segmentoR.ValorDesconto2 = mensagemDesconto1.Valor;
                segmentoR.DataDesconto2 = mensagemDesconto1.Data.ToString("ddMMyyyy");
            }

            var mensagemDesconto2 = mensagensDesconto.Skip(1).FirstOrDefault();
            if (mensagemDesconto2 != null)
            {
                segmentoR.CodigoDesconto3 = mensagemDesconto2.CodigoInstrucao;
                segmentoR.ValorDesconto3 = mensagemDesconto2.Valor;
                segmentoR.DataDesconto3 = mensagemDesconto2.Data.ToString("ddMMyyyy");
            }

            if (mensagemMulta == null)
                return segmentoR;

            segmentoR.CodigoMulta = mensagemMulta.CodigoInstrucao;
            segmentoR.DataMulta = mensagemMulta.Data.ToString("ddMMyyyy");
            // A fixed-value fine sends Valor with two decimals, otherwise Percentual with four.
            // Each is formatted with the current culture's separators, stripped by NoSimbols and
            // left-padded with zeros to 15 characters. Example: Percentual 2 formats as "2.0000"
            // before stripping.
            var multaAplicar = mensagemMulta.CodigoInstrucao.To<int>() == TipoMultaEnum.ValorFixo.To<int>()
                ? mensagemMulta.Valor.ToString("N2").NoSimbols().PadLeft(15, '0')
                : mensagemMulta.Percentual.ToString("N4").NoSimbols().PadLeft(15, '0');

            segmentoR.ValorMulta = multaAplicar;
            return segmentoR;
        }

        private BancoIndustrialCob240HeaderLote ObterHeaderLote()
        {
            // The file gets a single batch, using service type "01" and operation "R".
            var headerLote = new BancoIndustrialCob240HeaderLote()
            {
                Banco = "604",
                CodigoConvenio = ContaCorrenteCobranca.CodigoConvenio.RemovaSimbolos().RemovaEspacos(),
                CodigoConvenio2 = ContaCorrenteCobranca.CodigoConvenio.RemovaSimbolos().RemovaEspacos(),
                DataGravacao = DateTime.Now.Date,
                LoteDeServico = ObterLoteDeServico().ToString(),
                NomeDaEmpresa = ContaCorrenteCobranca.Cedente.Nome.RemoverAcentos().EmMaisculo(),
                TipoInscricao = ObterTipoDeInscricao(ContaCorrenteCobranca.Cedente.TipoDeInscricao),
                TipoOperacao = "R",
                TipoServico = "01",
                NumeroInscricao = ContaCorrenteCobranca.Cedente.CnpjCpf.RemovaSimbolos().RemoverAcentos(),
                NumeroSeqRetorno = ContaCorrenteCobranca.NumeroRemessa.To<string>()
            };
            // Counts the batch header itself toward the batch record total.
            TotalRegistroLote++;

            return headerLote;
        }

        private BancoIndustrialCob240SegmentoP ObterSegmentoP(DocumentoCobranca documento, string codigoDoLote)
        {
            TotalRegistroLote++;

            var segmentoP = new BancoIndustrialCob240SegmentoP()
            {
                NossoNumeroComDigito = ObterNossoNumero(documento),
                Banco = "604",
                Convenio = ContaCorrenteCobranca.CodigoConvenio.RemovaSimbolos().RemovaEspacos(),
                Carteira = documento.Carteira,
                CodigoCarteira = ObterCodigoCarteira(),
                DataVencimento = documento.DataVencimento.To<System.DateTime>(),
                ModalidadeCorrespondente = ContaCorrenteCobranca.OutrasInformacoes2.SomenteNumeros(),
                FormaDeCadastramento = "1",
                TipoDeDocumento = "2",
                EmissaoBloqueto = documento.BancoEmiteBoleto ? "1" : "2",
                DistribuicaoBloqueto = documento.BancoEmiteBoleto ? "1" : "2",
                Aceito = documento.Aceito,
                AcaoRemessa = ContaCorrenteCobranca.AcaoRemessa,
                NumeroDocumento = documento.NumeroDocumento,
                SeuNumero = documento.NumeroControle,
                DataEmissao = documento.DataDocumento.To<System.DateTime>(),
                ValorDoTitulo = documento.ValorDocumento,
                SequencialRegistroLote = ObterSequencialRegistroNoArquivo().To<string>(),
                EspecieTitulo = documento.TipoDocumento,
                LoteDeServico = codigoDoLote,
                CodigoMoeda = 9.ToString("00"),
                ValorAbatimento = documento.ValorAbatimento,
                ClassificacaoServico = "5"
            };
            // These fillers overwrite or add optional fields after the base values are set. Each
            // one depends only on the document's messages or flags.
            PreencherDesconto1(documento, segmentoP);

            PreencherJuros(documento, segmentoP);

            PreencherProtesto(documento, segmentoP);

            PreencherBaixaDevolucao(documento, segmentoP);

            PreencherCedenteDifBoleto(documento, segmentoP);
            return segmentoP;
        }

        private static void PreencherCedenteDifBoleto(DocumentoCobranca documento, BancoIndustrialCob240SegmentoP segmentoP)
        {
            // The collecting agency is set only when the document asks for a cedente other than
            // the boleto's.
            if (!documento.CendenteDifBoleto)
                return;

            segmentoP.AgenciaCobranca = documento.AgenciaCedente.NoSimbols();
        }

        private static void PreencherBaixaDevolucao(DocumentoCobranca documento, BancoIndustrialCob240SegmentoP segmentoP)
        {
            // A zero or negative code leaves both write-off fields unset.
            if (documento.CodigoBaixaDevolucao <= 0)
                return;

            segmentoP.CodigoBaixaDevolucao = documento.CodigoBaixaDevolucao.ToString();
            segmentoP.DiasParaBaixaDevolucao = documento.DiasParaBaixaDevolucao.ToString();
        }

        private static void PreencherProtesto(DocumentoCobranca documento, BancoIndustrialCob240SegmentoP segmentoP)
        {
            var destino = new List<DestinoMensagenEnum>
                {DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa};
            // Only the first protest message for the remittance is used.
            var protesto = documento.Mensagens.FirstOrDefault(d =>
                d.TipoEnum == TipoMensagemEnum.Protesto && destino.Contains(d.DestinoEnum));

            if (protesto != null)
            {
                segmentoP.CodigoProtesto = protesto.CodigoInstrucao;
                segmentoP.DiasProtesto = protesto.DiasAplicar.To<string>();
            }
            else
            {
                // Without a protest message, the "do not protest" code is sent and the days field
                // stays unset.
                segmentoP.CodigoProtesto = TipoInstrucaoProtestoEnum.NaoProtestar.To<int>().ToString();
            }
        }

        private static void PreencherJuros(DocumentoCobranca documento, BancoIndustrialCob240SegmentoP segmentoP)
        {
            var destino = new List<DestinoMensagenEnum>
                {DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa};
            var juros = documento.Mensagens.FirstOrDefault(d =>
                d.TipoEnum == TipoMensagemEnum.Juros && destino.Contains(d.DestinoEnum));

            if (juros == null)
            {
                // Without a juros message, code "3" is sent, with no date or rate.
                segmentoP.CodigoJuros = "3";
            }
            else
            {
                segmentoP.CodigoJuros = juros.CodigoInstrucao;
                segmentoP.DataJuros = juros.Data.ToString("ddMMyyyy");
                // A per-day value instruction sends Valor, and any other code sends Percentual.
                var multiplcador = juros.CodigoInstrucao == TipoJurosPorAtrasoEnum.ValorPorDia.To<int>().ToString() ? juros.Valor : juros.Percentual;
                segmentoP.JurosDia = multiplcador;
            }
        }

        private static void PreencherDesconto1(DocumentoCobranca documento, BancoIndustrialCob240SegmentoP segmentoP)
        {
            var destino = new List<DestinoMensagenEnum>
                {DestinoMensagenEnum.BoletoERemessa, DestinoMensagenEnum.Remessa};
            // Takes the first remittance discount in source order. ObterSegmentoR skips this same
            // message, so it is not sent twice.
            var desconto = documento.Mensagens
                .FirstOrDefault(d => d.TipoEnum == TipoMensagemEnum.Desconto && destino.Contains(d.DestinoEnum));

            if (desconto == null)
                return;

            segmentoP.CodigoDesconto1 = desconto.CodigoInstrucao;
            segmentoP.DataDesconto1 = desconto.Data.ToString("ddMMyyyy");
            segmentoP.ValorDesconto1 = desconto.Valor;
        }

        private string ObterNossoNumero(DocumentoCobranca documento)
        {
            return (documento.BancoEmiteBoleto || documento.BancoGeraNossoNumero) && ContaCorrenteCobranca.AcaoRemessa == "01" ? decimal.Zero.ToString(System.Globalization.CultureInfo.InvariantCulture) : documento.NossoNumero.NoSimbols();
        }

        private string ObterCodigoCarteira()
        {
            // Maps the account's modality to the carteira code, and unknown modalities fall back
            // to "1", the same as Normal.
            switch (ContaCorrenteCobranca.ModalidadeDeCobranca)
            {
                case ModalidadeDeBoletoEnum.Normal:
                    return "1";
                case ModalidadeDeBoletoEnum.Vinculado:
                    return "2";
                case ModalidadeDeBoletoEnum.Descontado:
                    return "4";
                case ModalidadeDeBoletoEnum.Garantia:
                    return "3";
                default:
                    return "1";
            }

        }


        private BancoIndustrialCob240SegmentoQ ObterSegmentoQ(DocumentoCobranca documento, string codigoDoLote)
        {
            TotalRegistroLote++;
            var segmentoQ = new BancoIndustrialCob240SegmentoQ()
            {
                Banco = "604",
                TipoInscricaoSacado = ObterTipoDeInscricao(documento.Sacado.TipoDeInscricao),
                InscricaoSacado = documento.Sacado.CnpjCpf.RemovaSimbolos(),
                NomeDoSacado = documento.Sacado.Nome.ToUpper().RemoverAcentos(),
                EnderecoDoSacado = ObterEnderecoCompletoDoSacado(documento),
                BairroSacado = documento.Sacado.BairroDoFavorecido.ToUpper().RemoverAcentos(),
                CepSacado = documento.Sacado.Cep.RemovaSimbolos(),
                CidadeSacado = documento.Sacado.Cidade.ToUpper().RemoverAcentos(),
                UfSacado = documento.Sacado.Uf.ToUpper(),
                AcaoRemessa = ContaCorrenteCobranca.AcaoRemessa,
                TipoInscricaoSacador = ObterTipoDeInscricaoSacador(documento),
                InscricaoSacador = documento.SacadorAvalista?.CnpjCpf?.RemovaSimbolos(),
                NomeDoSacador = documento.SacadorAvalista?.Nome?.RemovaAcentos().ToUpper(),
                SequencialRegistroLote = ObterSequencialRegistroNoArquivo().To<string>(),
                LoteDeServico = codigoDoLote
            };
            return segmentoQ;
        }

        private static string ObterEnderecoCompletoDoSacado(DocumentoCobranca documento)
        {
            // A null part becomes an empty string in the concatenation, and Trim then removes
            // outer spaces. Example: "Rua", "Flores", "10" and a null complement give "RUA FLORES,
            // 10 -".
            return (documento.Sacado.TipoDeEndereco?.NoAccents()?.ToUpper() + " " + documento.Sacado?.Endereco?.NoAccents()?.ToUpper() +
                   ", " + documento.Sacado.NumeroDoEndereco?.NoAccents()?.ToUpper() + " - " + documento.Sacado.ComplementoDoEndereco?.NoAccents()?.ToUpper()).Trim().TrimStart();
        }

        private string ObterTipoDeInscricaoSacador(DocumentoCobranca documento)
        {
            return string.IsNullOrEmpty(documento.SacadorAvalista?.CnpjCpf) ? "" : ObterTipoDeInscricao(documento.SacadorAvalista.TipoDeInscricao);
        }

        private int ObterLoteDeServico()
        {
            // Pre-increment, so the first batch is 1.
            return ++LoteDeRegistro;
        }

        private void AdicioneTrailler(List<dynamic> listaDeRegistros)
        {
            // The batch trailer must be added before the file trailer is built, because the file
            // trailer's count includes it.
            var trailler = ObterTrailerDoLote(listaDeRegistros);
            listaDeRegistros.Add(trailler);
            var traillerGeral = ObterTrailer(listaDeRegistros);
            listaDeRegistros.Add(traillerGeral);
        }

        private BancoIndustrialCob240Trailer ObterTrailer(List<dynamic> listaDeRegistros)
        {
            // Number of batches equals the number of batch header records in the list.
            var quantidadeLote = listaDeRegistros.Where(x => x.GetType() == typeof(BancoIndustrialCob240HeaderLote)).Cast<BancoIndustrialCob240HeaderLote>().Count();
            var traillerGeral = new BancoIndustrialCob240Trailer()
            {
                Banco = "604",
                QuantidadeLote = quantidadeLote.To<string>(),
                QuantidadeRegistro = ((listaDeRegistros.Count()) + 1).ToString()
            };

            return traillerGeral;
        }

        private BancoIndustrialCob240TrailerLote ObterTrailerDoLote(List<dynamic> listaDeRegistros)
        {
            // Incremented first so the total includes the batch trailer itself. Example: one
            // document with only P and Q gives batch header 1, P 2, Q 3 and trailer 4, so "4".
            TotalRegistroLote++;
            // Takes its batch number from the first batch header. If no header is present,
            // LoteDeServico stays null.
            var header = (BancoIndustrialCob240HeaderLote) listaDeRegistros
                .FirstOrDefault(x => x.GetType() == typeof(BancoIndustrialCob240HeaderLote));
            // Each P segment is one title, and the batch value is the sum of the ValorDoTitulo of
            // those P segments.
            var quantidadeTotalDeSegmentosP = listaDeRegistros.Count(x => x.GetType() == typeof(BancoIndustrialCob240SegmentoP));
            var segmentosP = listaDeRegistros.Where(x => x.GetType() == typeof(BancoIndustrialCob240SegmentoP)).Cast<BancoIndustrialCob240SegmentoP>();
            var somaTotalValores = segmentosP.Sum(x => x.ValorDoTitulo);
            var loteTrailler = new BancoIndustrialCob240TrailerLote()
            {
                Banco = "604",
                LoteDeServico = header?.LoteDeServico,
                QuantidadeRegistroLote = TotalRegistroLote.ToString(),
                QuantidadeTituloCobrancaSimples = quantidadeTotalDeSegmentosP.ToString(),
                ValorTituloCobrancaSimples = somaTotalValores
            };

            return loteTrailler;
        }

        private BancoIndustrialCob240Header ObterRegistroHeaderArquivo()
        {
            // The file header holds the same cedente, agreement and remittance number data as the
            // batch header, plus generation time and bank name.
            return new BancoIndustrialCob240Header()
            {
                TipoInscricao = ObterTipoDeInscricao(ContaCorrenteCobranca.Cedente.TipoDeInscricao),
                NumeroInscricao = ContaCorrenteCobranca.Cedente.CnpjCpf.RemovaSimbolos().RemovaEspacos(),
                CodigoConvenio = ContaCorrenteCobranca.CodigoConvenio.RemovaSimbolos().RemovaEspacos(),
                Banco = "604",
                CodigoConvenio2 = ContaCorrenteCobranca.CodigoConvenio.RemovaSimbolos().RemovaEspacos(),
                CodigoRemessaRetorno = EnumTipoDeArquivo.Remessa.To<int>(),
                DataGeracao = DateTime.Today,
                HoraGeracao = DateTime.Now.ToString("HHmmss"),
                NomeDaEmpresa = ContaCorrenteCobranca.Cedente.Nome.RemoverAcentos().ToUpper(),
                NomeDoBanco = "BCO INDUSTRIAL",
                SequencialArquivo = ContaCorrenteCobranca.NumeroRemessa.ToString()
            };

        }

        private int ObterSequencialRegistroNoArquivo()
        {
            // Pre-increment, so the first segment gets 1. Only segment builders call this, so
            // headers and trailers take no sequence.
            return ++SequencialRegistroArquivo;
        }

        private string ObterTipoDeInscricao(EnumTipoDeInscricaoGenerico cendenteTipoDeInscricao)
        {
            // CPF maps to "1", CNPJ to "2", and any other value to "0". The same mapping serves
            // the cedente, the sacado and the sacador.
            switch (cendenteTipoDeInscricao)
            {
                case Infra.Arquivos.Bancos.EnumTipoDeInscricaoGenerico.Cpf:
                    return "1";
                case Infra.Arquivos.Bancos.EnumTipoDeInscricaoGenerico.Cnpj:
                    return "2";
                default:
                    return "0";
            }
        }
    }
}
