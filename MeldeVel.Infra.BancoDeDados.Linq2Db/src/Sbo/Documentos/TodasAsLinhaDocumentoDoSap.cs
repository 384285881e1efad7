using MeldeVel.Dominio.ContextoDaAplicacao;
using MeldeVel.Dominio.Integridade;
using MeldeVel.Dominio.Sbo.Documentos;
using System;
using System.Collections.Generic;
using System.Linq;
using Ninject;
using MeldeVel.Infra.BancoDeDados.Linq2Db.BancoDeDados;
using LinqToDB;
using LinqToDB.Mapping;

namespace MeldeVel.Infra.BancoDeDados.Linq2Db.Sbo.Documentos
{
    /// <summary>
    /// Reads document lines from the connected company's database, one table per document type,
    /// merged into a single list.
    /// </summary>
    public class TodasAsLinhaDocumentoDoSap : Repositorio<LinhaDocumentoDoSap>, ITodasAsLinhaDocumentoDoSap
    {
        private readonly IEmpresaDoSapConectada _empresaDoSapConectada;

        public TodasAsLinhaDocumentoDoSap(IControleDeTransacao controleDeTransacao, IEmpresaDoSapConectada empresaDoSapConectada) : base(controleDeTransacao)
        {
            _empresaDoSapConectada = empresaDoSapConectada;
        }

        /// <summary>
        /// Left empty; the column mapping is not configured here.
        /// </summary>
        protected override void DefinirExtrutura(FluentMappingBuilder fluentMappingBuilder)
        {
            
        }

        /// <summary>
        /// Função que retorna todas as linhas dos documentos do Sap de acordo com os IDs passados
        /// </summary>
        public List<LinhaDocumentoDoSap> ObterPor(List<IdDoDocumento> idsDocumento)
        {
            // An empty list returns at once, before any connection is opened, because First() on
            // line 41 would throw on an empty grouping.
            if (!idsDocumento.Any()) return new List<LinhaDocumentoDoSap>();
            return Executar(_empresaDoSapConectada.CompanyDb, db =>    // executa o código dentro da função na base da empresa do SAP conectada
            {
                var docsPorTipo = idsDocumento.GroupBy(d => d.TipoDoDocumento).ToList();    // pega o conjunto de documentos e os separa por tipo
                // The first type seeds the query so later types have something to Union onto;
                // docsPorTipo has at least one group here, since the list is not empty.
                IGrouping<int, IdDoDocumento> primeiroTipo = docsPorTipo.First();           // é retornado uma lista com os tipos de documentos e pega o primeiro deles
                var docEntriesDoPrimeiroRegistro = primeiroTipo.Select(x => x.DocumentoId).ToList();    // pega todos os IDs do primeiro tipo de documento

                string nomeTabela = TipoDeObjetosDoSapExtencao.ObterTabelaParaObjeto(primeiroTipo.Key, TipoDeObjectoEnum.Documento); // pega o tipo do documento e informa que é um documento para obter a sua tabela no Sap
                var result = ObterQueryLinhaDocumentoDoSap(db, nomeTabela)  // consulta das linhas na tabela do primeiro tipo
                    .Where(x => docEntriesDoPrimeiroRegistro.Contains(x.DocumentoId));  // filtra os valores de acordo com os IDs informados

                foreach (var item in docsPorTipo.Skip(1))    // para cada um dos documentos, menos o primeiro, pois ele já foi mapeado nas linhas de cima
                {
                    nomeTabela = TipoDeObjetosDoSapExtencao.ObterTabelaParaObjeto(item.Key, TipoDeObjectoEnum.Documento);
                    var idDoDocumento = item.Select(x => x.DocumentoId).ToList();   // pega todos os IDs do tipo do documento atual

                    // Union, not Concat, so SQL UNION drops rows identical in every projected
                    // column; the query still runs as one round trip. Example: types 13 and 14
                    // give one UNION over two tables.
                    result = result.Union(ObterQueryLinhaDocumentoDoSap(db, nomeTabela)     // junta as linhas deste tipo com os resultados da consulta 'result'
                        .Where(s => idDoDocumento.Contains(s.DocumentoId)));
                }

                // Nothing reaches the database until ToList, which must run inside Executar while
                // the connection is still open.
                return result.ToList();
            });
        }

        private IQueryable<LinhaDocumentoDoSap> ObterQueryLinhaDocumentoDoSap(DataConnection db, string nomeTabela)
        {
            // One entity is mapped onto each type's table by name, so every table must expose the
            // same columns; only the name changes per document type.
            var resultado = db.GetTable<LinhaDocumentoDoSap>().TableName(nomeTabela)    // selecionar a tabela do SAP dentro do banco
                .Select(doc => new LinhaDocumentoDoSap      // cria um novo objeto de linha do documento do sap
                {
                    DocumentoId = doc.DocumentoId,  // recebe o ID do documento
                    TipoDocumento = doc.TipoDocumento,  // recebe o tipo do documento, fatura, nota de crédito, entrega etc...
                    LinhaId = doc.LinhaId,  // recebe o ID da linha do documento, código atribuído pelo SAP para identificar a linha do documento
                    Status = doc.Status,    // recebe o status do documento, aberto fechado etc...
                    ItemCodigo = doc.ItemCodigo,    // recebe o código do item
                    ItemNome = doc.ItemNome,    // recebe o nome do item
                    SiglaMoeda = doc.SiglaMoeda,    // recebe a sigla da moeda em que o documento foi emitido
                    Quantidade = doc.Quantidade,    // recebe a quantidade do item
                    ValorUnitario = doc.ValorUnitario,  // recebe o valor unitário do item
                    ValorTotal = doc.ValorTotal     // recebe o valor total do item
            });

            return resultado;
        }
    }
}
