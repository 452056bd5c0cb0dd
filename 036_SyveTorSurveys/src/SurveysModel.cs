/*
 * Serializable cache the survey module saves: surveys keyed by id, survey cards, and a cache
 * version fixed at 10.
 */
using System;
using System.Collections.Generic;
using SyveTor.Core.Modules;
using SyveTor.Surveys.Model;

namespace SyveTor.Surveys
{
    [Serializable]
    public class SurveysModel : IModuleModel
    {
        public Dictionary<int, Survey> Surveys { get; } = new Dictionary<int, Survey>();

        public List<SurveyCard> SurveyCards { get; } = new List<SurveyCard>();

        public int CacheVersion => 10;
    }
}
