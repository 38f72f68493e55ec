/*
 * Kinds of log entry: one per tag category, plus deletion.
 */
using Client.Tags;
using System;

namespace Client.Log
{
    public enum Type
    {
        KSU_TAG = 0,
        CONF_TAG = 1,
        DELETED = 2,
        FREE_TAG = 3,
        PROJ_TAG = 4,
        LEGAL_HOLD_TAG = 5
    }
}
