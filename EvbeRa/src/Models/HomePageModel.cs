using EvbeRa.Classes;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EvbeRa.Models
{
    public class HomePageModel
    {
        /// <summary>
        /// The numbers of the prediction pages, in report order.
        /// </summary>
        public static List<int> GetPredicionId()
        {
            return Enum.GetValues(typeof(Navigator.PredictionPages)).Cast<int>().ToList();
        }
    }
}
