/*
 * Checks text for banned words by keeping every prefix of every banned word in one dictionary,
 * each marked either as a prefix (MATCH_INCLUDED) or as a complete word (MATCH_SAME).
 * SetBannedWords rebuilds that index and records the longest word. IsIncludeBannedWords grows
 * substrings from each start position and abandons a start as soon as a substring is missing from
 * the index. Both sides are upper-cased, so matching ignores case. A single instance loads its
 * words from DBQuery.GetBannedWords, and both methods take syncLock so a scan never sees a
 * half-rebuilt index.
 */
using System;
using System.Collections.Generic;

namespace NSuite.Service
{
    /// <summary>
    /// 系统内置的简单文字过滤器
    /// </summary>
    public class SimpleWordFilter
    {
        /// <summary>
        /// 过滤词命中:包含
        /// </summary>
        const int MATCH_INCLUDED = 0;
        /// <summary>
        /// 过滤词命中:完全相同
        /// </summary>
        const int MATCH_SAME = 1;

        /// <summary>
        /// 禁用词索引
        /// </summary>
        private IDictionary<string, int> bannedWordIndex;
        /// <summary>
        /// 一个词条最大的词长度
        /// </summary>
        private int maxBannedWordLenth = -1;
        /// <summary>
        /// 线程同步锁
        /// </summary>
        private object syncLock;

        /// <summary>
        /// 构造方法
        /// </summary>
        private SimpleWordFilter()
        {
            bannedWordIndex = new Dictionary<string, int>(50);
            syncLock = new object();
            SetBannedWords(DBQuery.GetBannedWords());
        }

        /// <summary>
        /// 设置一系列禁用词
        /// </summary>
        public void SetBannedWords(IList<string> bannedWordList)
        {
            lock (syncLock)
            {
                this.bannedWordIndex.Clear();
                int wordLen = -1;
                string word = "";
                int val = -1;
                for (int i = 0; i < bannedWordList.Count; i++)
                {
                    string bannedWord = bannedWordList[i].ToUpper();
                    wordLen = bannedWord.Length;
                    word = "";
                    // Sets how long a substring IsIncludeBannedWords will try from any one start
                    // position.
                    if (wordLen > maxBannedWordLenth) maxBannedWordLenth = wordLen;
                    for (int c = 0; c < wordLen; c++)
                    {
                        word += bannedWord[c];
                        bool result = this.bannedWordIndex.TryGetValue(word, out val);
                        if (!result)
                        {
                            //当前填充的单词是不空的，但索引表中没有
                            if (c < wordLen - 1) this.bannedWordIndex[word] = MATCH_INCLUDED;
                            else this.bannedWordIndex[word] = MATCH_SAME;
                        }
                        else
                        {
                            // A shorter prefix is already a whole banned word, so any text
                            // containing this longer word is caught at that prefix. For example,
                            // with "AB" indexed as MATCH_SAME, "ABC" stops at "AB" and "ABC" is
                            // never added.
                            if (val == MATCH_SAME)
                            {
                                //从已填充单词的第一个字符开始就得到匹配过滤词，不用加了
                                break;
                            }
                            else if (val == MATCH_INCLUDED)
                            {
                                //一系列名字是包含关系的，保证最长包含位置的命中词能够检测出来
                                if (c == (wordLen - 1)) this.bannedWordIndex[word] = MATCH_SAME;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 文字是否命中过滤语
        /// </summary>
        /// <param name="content"></param>
        /// <returns></returns>
        public int IsIncludeBannedWords(string content)
        {
            // Null or empty text returns -1 without taking the lock.
            if (string.IsNullOrEmpty(content)) return -1;
            int val = -1;
            string word = null;
            content = content.ToUpper();
            lock (syncLock)
            {
                for (int i = 0; i < content.Length; i++)
                {
                    for (int l = 1; l <= maxBannedWordLenth; l++)
                    {
                        val = -1;
                        // Stops before Substring would run past the end of the text.
                        if (i + l > content.Length) break;
                        word = content.Substring(i, l);
                        bool result = this.bannedWordIndex.TryGetValue(word, out val);
                        if (!result)
                        {
                            val = -1;//早期目的，重置了之前获得的val
                            // A miss means no banned word starts with this substring, so longer
                            // substrings from the same start are skipped. Example: with "AB"
                            // banned and the text "XABD", start 0 misses on "X"; at start 1, "A"
                            // is a prefix and "AB" is MATCH_SAME, so 1 is returned.
                            break;//break是当子字符串命中的是：同父关系单词中的非最后一个字，不需要判断后续字符
                        }
                        else
                        {
                            if (val == MATCH_SAME)
                            {
                                return val;
                            }
                            else if (val == MATCH_INCLUDED)
                            {
                                continue;//命中词是：单词关系中的父单词
                            }
                        }
                    }
                }
            }
            // Reached only without a whole-word hit; it returns the value left by the final probe,
            // which is -1 when that probe missed or ran out of text.
            return val;
        }

        /// <summary>
        /// 单例
        /// </summary>
        public static SimpleWordFilter Instance
        {
            get
            {
                return instance;
            }
        }
        /// <summary>
        /// Created once, when the type is first used; the constructor is private, so this is the
        /// only instance.
        /// </summary>
        private static readonly SimpleWordFilter instance = new SimpleWordFilter();
    }
}
