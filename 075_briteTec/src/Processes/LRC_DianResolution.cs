/*
 * Defines two result shapes for a resolution list lookup, one holding DianResolutionMs items and
 * one holding DianResolution items, each paired with a success flag and a message.
 */
using briteTec.Enums;
using briteTec.Models;
using briteTec.Services;
using briteTec.Utilities;
using System.Collections.Generic;

namespace briteTec.Processes
{
    public class DianResolutionListResponseMs
    {
        public List<DianResolutionMs> lstResultions { get; set; }

        public bool Success { get; set; }
        public string Message { get; set; }
    }

    public class DianResolutionListResponse
    {
        public List<DianResolution> lstResultions { get; set; }

        public bool Success { get; set; }
        public string Message { get; set; }

    }

}
