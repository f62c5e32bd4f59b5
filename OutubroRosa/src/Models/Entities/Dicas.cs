/*
 * Holds a fixed, in-memory set of Portuguese diet tips about breast cancer risk. Creating an
 * instance fills the public list, and nothing is read from storage, so the text changes only by
 * editing the constructor.
 */
using System;
using System.Collections.Generic;

namespace OutubroRosa.Models.Entities
{
    public class Dicas
    {
        /// <summary>
        /// This is a public, mutable field, so any holder of an instance can add, remove or reorder
        /// tips. Every new instance starts again from the same 24 entries, in the order they are
        /// added below.
        /// </summary>
        public List<String> msg;

        /// <summary>
        /// The list is rebuilt on every construction, so separate instances share no state. With 24
        /// entries, valid indexes run from 0 to 23, so an index derived from a day or counter has
        /// to be reduced modulo msg.Count to stay in range; for example, 30 % 24 = 6 selects the
        /// seventh tip.
        /// </summary>
        public Dicas()
        {
            msg = new List<string>();

            // Order matters to anything that selects by position: this entry is index 0, and the
            // last entry added below is index 23.
            msg.Add("Inclua mais vegetais na sua dieta, como por exemplo a Cenoura, rica em caroteno e fibras.");
            msg.Add("Se possível, coma uvas roxas diariamente, principalmente sua casca rica em antioxidantes. Pois elas podem retardar o crescimento de células malignas no organismo.");
            msg.Add("Brócolis, Repolho ou Couve Flor são alimentos que eliminam substâncias cancerígenas do organismo.");
            msg.Add("Pimenta preta e Curry, podem atuar na diminuição do aparecimento de células cancerígenas sem danificar as células saudáveis da mama.");
            msg.Add("Reduza o risco do desenvolvimento de Câncer de Mama! Inclua 2x por semana em seu cardápio peixes como salmão, sardinha ou arenque que são ricos em ômegas (gorduras protetoras).");
            msg.Add("Consuma 5 ou mais porções de uma variedade de vegetais e frutas diariamente.");
            msg.Add("Alimentos fibrosos ajudam na excreção de estrogênio do organismo, o que implica em menor risco de Câncer de Mama.");
            msg.Add("Evite consumir alimentos ricos em gorduras saturadas, como: pastéis, lanches, leite integral e doce de leite. Os alimentos quando fritos, produzem acroleína, uma substância potencialmente carcinogênica.");
            msg.Add("O consumo exagerado de carne vermelha pode estimular o processo inflamatório do organismo.");
            msg.Add("Evite adoçantes artificiais, tais como aspartame e sacarina. Opte por adoçantes de stévia, pois são mais saudáveis!");
            msg.Add("Evite as bebidas artificiais (sucos em pó), pois contêm corantes químicos em sua composição.");
            msg.Add("Evite o consumo de frios, embutidos e defumados, pois esses possuem corantes e conservantes comprovadamente cancerígenos.");
            msg.Add("Evite alimentos enlatados e industrializados, pois além de possuírem excesso de sódio, também são ricos em conservantes.");
            msg.Add("Por meio de suas fibras, a Maça é capaz de prevenir o Câncer de Mama, além de reduzir o colesterol.");
            msg.Add("Consuma: feijão, ervilha e lentilha. Pois são ótimos em inibir células cancerígenas.");
            msg.Add("Você sabia que o azeite de oliva é capaz de danificar os genes cancerígenos?");
            msg.Add("Você sabia que alho possui ação anticancerígena e combate infecções?");
            msg.Add("Escolha somente suco de frutas ou vegetais naturais.");
            msg.Add("Prefira grãos inteiros em relação aos grãos processados (refinados) e açucarados.");
            msg.Add("Prefira peixe e aves à carne vermelha ou suína.");
            msg.Add("Quando consumir carne vermelha, selecione cortes magros, pequenas porções e se atente ao preparo.");
            msg.Add("Prefira carnes assadas, grelhadas ou ensopadas ao invés de fritas.");
            msg.Add("Prefira alimentos que ajudem você a manter o peso saudável.");
            msg.Add("Quando estiver longe de casa, prefira alimentos que contenham poucas calorias e açúcar, e evite grandes tamanhos e porções.");
        }

    }
}
